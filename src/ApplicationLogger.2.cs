using System;
using System.IO;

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
        private string file_path;

        public string BuildExceptionMessage(Exception ex)
        {
            // Only the first non-empty stack line is kept, giving "EX: message ST: at
            // Type.Method()".
            string[] lines = ex.StackTrace.Split(new char[] { '\r', '\n' },StringSplitOptions.RemoveEmptyEntries);
            return (lines.Length > 0)
                ? $"EX: {ex.Message} ST: {lines[0].Trim()}"
                : $"EX: {ex.Message} ST: None";
        }
        /// <summary>
        /// The file is opened and closed for each message, so each line is on disk when the call
        /// returns.
        /// </summary>
        public void WriteLine(string message)
        {
            StreamWriter log;
            // The file is created on the first write. After that, lines are appended.
            if (!File.Exists(file_path))
            {
                log = new StreamWriter(file_path);
            }
            else
            {
                log = File.AppendText(file_path);
            }

            using (log)
            {
                log.WriteLine(message);
            }
        }

        public ApplicationLogger(string log_file_name, string organization_name)
        {
            string system_folder = string.Empty;

            // CommonApplicationData is shared by all users of the machine.
            system_folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            string path = Path.Combine(system_folder, organization_name);

            // CreateDirectory also creates any missing parent folders. The folder is made here,
            // but the file appears only on the first write.
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }

            // Create Log entry in ProgramData
            file_path = Path.Combine(path, log_file_name);
        }
    }
}
