/*
 * Builds folder paths next to the running assembly by appending fixed subfolder names (Notes,
 * resources, drawings) to the directory that holds the executing assembly.
 */
using System.IO;
using System.Reflection;

namespace LandaRa
{
    public static class ApplicationFolders
    {
        public static string AppNotes
        {
            get
            {
                // The directory from AppExecutable has no trailing separator, so each subfolder
                // getter supplies its own backslash.
                return AppExecutable + $"\\Notes";
            }
        }
        public static string AppResources
        {
            get
            {
                return AppExecutable + $"\\resources";
            }
        }
        public static string AppDrawings
        {
            get
            {
                return AppExecutable + $"\\drawings";
            }
        }
        public static string AppExecutable
        {
            get
            {
                string executable = Assembly.GetExecutingAssembly().GetName().CodeBase;
                var index = executable.ToLower().IndexOf("file:///");
                if (index >= 0)
                    executable = new System.Uri(executable).LocalPath;
                return Path.GetDirectoryName(executable);
            }
        }
    }
}
