/*
 * Opens text and PDF files in outside programs. A missing file makes either method return, and any
 * exception goes to the program log rather than to the caller.
 */
using System.Diagnostics;
using System.Windows;
using System;

namespace LandaRa
{
    public static class FileUtility
    {
        public static void OpenTextFile(string filename)
        {
            try
            {
                // A missing text file returns without a log entry, unlike OpenPDFFile.
                if (!System.IO.File.Exists(filename))
                {
                    return;
                }

                // The configured editor is used only when its path names an existing file;
                // otherwise the text file itself is handed to Process.Start.
                if (System.IO.File.Exists(ApplicationSettings.TextEditor))
                {
                    // The file name is quoted, so a path with spaces reaches the editor as one
                    // argument.
                    filename = "\"" + filename + "\"";

                    System.Diagnostics.Process.Start(ApplicationSettings.TextEditor, filename);
                }
                else
                {
                    System.Diagnostics.Process.Start(filename);
                }
            }
            catch (Exception ex)
            {
                // Both the message and the full exception are logged; the caller never learns the
                // open failed.
                Program.Log("FileUtility.OpenFile - exception: " + ex.Message);
                Program.LogEx(ex);
            }
        }

        public static void OpenPDFFile(string filename)
        {
            try
            {
                // Only a name whose extension is ".pdf", in any case, passes.
                if (!System.IO.Path.GetExtension(filename).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    // A name with another extension, or with none, stops here, and whether the
                    // file exists is never checked.
                    Program.Log("FileUtility.OpenPDFFile: Attempt Open non-PDF with PDF Process.Start.");
                    return;
                }
                else if (!System.IO.File.Exists(filename))
                {
                    Program.Log("FileUtility.OpenPDFFile: File does not exist - attempt open missing pdf file.");
                    return;
                }

                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception ex)
            {
                Program.Log("FileUtility.OpenPDFFile - exception: " + ex.Message);
                Program.LogEx(ex);
            }
        }
    }
}
