// Stand-in for pwbridge.net, the managed bridge to a ProjectWise document server, which can't be
// had here. A local folder stands for the repository: set PWBRIDGE_REPOSITORY to it. A path
// "pw:\\Project\deck.inp" (or "pw://Project/deck.inp") names the file Project/deck.inp under that
// folder. Check-out copies a document to the working folder (PWBRIDGE_WORKING, or pwbridge under
// the user's local application data) and records the check-out in a file "<document>.checkout"
// beside it, which names the user and the working copy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace pwbridge.net
{
    public static class PwBridge
    {
        private static readonly List<object> handles = new List<object>();
        private static readonly List<string> ids = new List<string>();
        private static string lastError = "";

        private static string Repository
        {
            get { return Environment.GetEnvironmentVariable("PWBRIDGE_REPOSITORY") ?? ""; }
        }

        private static string WorkingFolder
        {
            get
            {
                return Environment.GetEnvironmentVariable("PWBRIDGE_WORKING")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "pwbridge");
            }
        }

        private static bool Fail(string message)
        {
            lastError = message;
            return false;
        }

        private static IntPtr NewHandle(object value)
        {
            handles.Add(value);
            return new IntPtr(handles.Count);
        }

        private static T FromHandle<T>(IntPtr handle) where T : class
        {
            long index = handle.ToInt64() - 1;
            return index >= 0 && index < handles.Count ? handles[(int)index] as T : null;
        }

        private static int IdOf(string path)
        {
            path = Path.GetFullPath(path);
            if (!ids.Contains(path))
                ids.Add(path);
            return ids.IndexOf(path) + 1;
        }

        private static string PathOf(int id)
        {
            return id > 0 && id <= ids.Count ? ids[id - 1] : null;
        }

        /// <summary>The document of docId, when it lies in the folder of projId.</summary>
        private static string DocumentOf(int projId, int docId)
        {
            string document = PathOf(docId);
            if (document == null || !File.Exists(document) || Path.GetDirectoryName(document) != PathOf(projId))
            {
                Fail($"No document {docId} in project {projId}.");
                return null;
            }
            return document;
        }

        private static string RecordOf(string document)
        {
            return document + ".checkout";
        }

        private static string WorkingCopyOf(string document)
        {
            string relative = document.Substring(Path.GetFullPath(Repository).Length).TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(WorkingFolder, relative);
        }

        public static bool StringsToMonikers(string[] paths, ref IntPtr monikers)
        {
            if (paths == null || paths.Length == 0)
                return Fail("No paths given.");
            monikers = NewHandle(paths);
            return true;
        }

        public static bool AccessArrayMoniker(IntPtr monikers, int index, ref IntPtr moniker)
        {
            string[] paths = FromHandle<string[]>(monikers);
            if (paths == null || index < 0 || index >= paths.Length)
                return Fail("No moniker at index " + index + ".");
            if (paths[index] == null || !paths[index].StartsWith("pw:"))
                return Fail("Not a repository path: " + paths[index]);
            if (Repository == "")
                return Fail("PWBRIDGE_REPOSITORY is not set.");
            string relative = paths[index].Substring("pw:".Length).Replace('\\', '/').Trim('/');
            moniker = NewHandle(Path.Combine(Repository, relative.Replace('/', Path.DirectorySeparatorChar)));
            return true;
        }

        public static bool GetDocumentIdsByGUID(IntPtr guid, ref int docId, ref int projId)
        {
            string document = FromHandle<string>(guid);
            if (document == null || !File.Exists(document))
                return Fail("Unknown document GUID.");
            docId = IdOf(document);
            projId = IdOf(Path.GetDirectoryName(document));
            return true;
        }

        public static bool IsDocumentCheckedOutToMe(int projId, int docId)
        {
            string document = DocumentOf(projId, docId);
            return document != null && File.Exists(RecordOf(document))
                && File.ReadAllLines(RecordOf(document))[0] == Environment.UserName;
        }

        public static bool DocumentCheckIn(int projId, int docId)
        {
            string document = DocumentOf(projId, docId);
            if (document == null)
                return false;
            if (!IsDocumentCheckedOutToMe(projId, docId))
                return Fail("The document is not checked out to " + Environment.UserName + ".");
            try
            {
                File.Copy(File.ReadAllLines(RecordOf(document))[1], document, true);
            }
            catch (Exception ex)
            {
                return Fail(ex.Message);
            }
            File.Delete(RecordOf(document));
            return true;
        }

        public static int FreeDocument(int projId, int docId)
        {
            string document = DocumentOf(projId, docId);
            if (document == null)
                return 0;
            if (!IsDocumentCheckedOutToMe(projId, docId))
            {
                Fail("The document is not checked out to " + Environment.UserName + ".");
                return 0;
            }
            File.Delete(RecordOf(document));
            return 1;
        }

        public static int CreateNewDocument(int projId, string sourceFile, string name, string description)
        {
            string folder = PathOf(projId);
            try
            {
                // Copy refuses a document that already exists.
                File.Copy(sourceFile, Path.Combine(folder, name));
            }
            catch (Exception ex)
            {
                Fail($"Can't create {name} in project {projId}: {ex.Message}");
                return 0;
            }
            return IdOf(Path.Combine(folder, name));
        }

        public static string ErrorMessage()
        {
            return lastError;
        }

        public static class Guid
        {
            public static bool GetDocumentGuidFromMoniker(IntPtr moniker, ref IntPtr guid)
            {
                string document = FromHandle<string>(moniker);
                if (document == null || !File.Exists(document))
                    return Fail("The repository has no document " + document + ".");
                guid = NewHandle(Path.GetFullPath(document));
                return true;
            }

            /// <summary>
            /// Copies the document to the working folder, unless it is already checked out to this
            /// user, and gives the working copy's path in localPath.
            /// </summary>
            public static bool DocumentCheckOut(IntPtr guid, string workingFolder, ref StringBuilder localPath)
            {
                string document = FromHandle<string>(guid);
                if (document == null || !File.Exists(document))
                    return Fail("Unknown document GUID.");
                string record = RecordOf(document);
                string workingCopy = WorkingCopyOf(document);
                if (File.Exists(record))
                {
                    string[] lines = File.ReadAllLines(record);
                    if (lines[0] != Environment.UserName)
                        return Fail("The document is checked out to " + lines[0] + ".");
                    workingCopy = lines[1];
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(workingCopy));
                    File.Copy(document, workingCopy, true);
                    File.WriteAllLines(record, new[] { Environment.UserName, workingCopy });
                }
                localPath.Clear().Append(workingCopy);
                return true;
            }
        }
    }
}
