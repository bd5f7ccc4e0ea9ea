/*
 * Appends plain-text log lines to a file in a Logger folder under the roaming application data
 * folder. The constructor checks both path fragments, stores them and creates the organization
 * folder and its Logger subfolder, so WriteLine can then append without checking for the folder.
 * All paths are built by joining strings, so each fragment must supply its own backslash.
 * BuildExceptionMessage reduces an exception to its message and its top stack frame.
 */
using System;
using System.IO;
using System.Text;

namespace LandaRa
{
    public enum eLogRoll
    {
        Date,
        Append,
        Time
    }
    public enum eLogFolder
    {
        Local,
        MyDocuments,
        CommonApplicationData,
        ProgramData
    }
    public enum eLogLevel
    {
        Fatal,
        Error,
        Warning,
        Info,
        Debug
    }

    public class ApplicationLogger
    {
        string logFileName = null;
        string organizationName = null;
        public string AppDataFolderPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
        }

        string LoggerFolder
        {
            get
            {
                // With organizationName \Org this gives <AppData>\Org\Logger, because
                // GetFolderPath returns the folder with no trailing separator.
                return AppDataFolderPath + organizationName + @"\Logger";
            }
        }

        public ApplicationLogger(string logFileName, string organizationName)
        {
            if (string.IsNullOrEmpty(logFileName))
                throw new ArgumentNullException("logFileName", "Parameter logFileName cannot be null or emtpy.");
            // Contains accepts a backslash anywhere in the string, but the joins in LoggerFolder
            // and WriteLine only give a valid path when the fragment starts with one, such as
            // \app.log.
            if (!logFileName.Contains(@"\"))
                throw new ArgumentException(@"Parameter logFileName must have a folder separator slash \ ");
            if (string.IsNullOrEmpty(organizationName))
                throw new ArgumentNullException("organizationName", "Parameter organizationName cannot be null or emtpy.");
            if (!organizationName.Contains(@"\"))
                throw new ArgumentException(@"Parameter organizationName must have a folder separator slash \ ");

            this.logFileName = logFileName;
            this.organizationName = organizationName;

            // CreateNewFolder's result is ignored, so the constructor still succeeds if these
            // folders cannot be created, and the later appends then throw.
            CreateNewFolder(AppDataFolderPath + this.organizationName);
            CreateNewFolder(LoggerFolder);
        }

        /// <summary>
        /// Returns true when the folder already exists or has been created. Any exception is
        /// caught, its message is written to the console and false is returned.
        /// </summary>
        public bool CreateNewFolder(string FolderSpec)
        {
            try
            {
                if (!Directory.Exists(FolderSpec))
                    Directory.CreateDirectory(FolderSpec);

                return true;
            }
            catch (UnauthorizedAccessException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (ArgumentNullException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (PathTooLongException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (DirectoryNotFoundException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (IOException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (NotSupportedException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return false;
        }

        public void WriteLine(string s)
        {
            // Each call opens the file, appends one line and closes it again, and it creates the
            // file if it is absent, so nothing is held open between calls.
            using (StreamWriter sw = File.AppendText(LoggerFolder + logFileName))
            {
                sw.WriteLine(s);
            }
        }

        public string BuildExceptionMessage(Exception ex)
        {
            // Splitting on both CR and LF and dropping empty entries leaves one entry per frame,
            // so lines[0] is the frame where the exception was thrown, e.g. "EX: msg ST: at
            // A.B()".
            string[] lines = ex.StackTrace.Split(new char[] { '\r', '\n' },StringSplitOptions.RemoveEmptyEntries);
            return (lines.Length > 0)
                ? $"EX: {ex.Message} ST: {lines[0].Trim()}"
                : $"EX: {ex.Message} ST: None";
        }
    }
}
