using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LandaRa.Properties;

namespace LandaRa
{
    /// <summary>
    /// Writes the project input file that TextFileUtility.CreateTXTFileFromINP turns into text:
    /// the layout directives, the heading lines, then each checklist with ticked notes.
    /// </summary>
    public static class FormatINP
    {
        public static void BuildProjectInputFile(string inpPath, FrmMain form)
        {
            List<string> lines = new List<string> { "[LEFT MARGIN=1]", "[RIGHT MARGIN=80]", "[INDENT FIRST LINE=1]", "[INDENT BODY=5]", "[LINE SPACING=1]" };

            foreach (string heading in new[] { form.txtProject1.Text, form.txtProject2.Text })
            {
                if (!string.IsNullOrWhiteSpace(heading))
                    lines.Add("[CENTER HEADER]" + heading);
            }

            foreach (ListView checklist in form.Checklists)
            {
                if (checklist.CheckedItems.Count == 0)
                    continue;

                lines.Add("[SPACE]");
                lines.Add("[CENTER HEADER]" + checklist.Columns[0].Text);
                // Numbering starts again at 1 in each checklist.
                int number = 0;
                foreach (ListViewItem note in checklist.CheckedItems)
                {
                    lines.Add("[WORD WRAP]");
                    lines.Add(Settings.Default.UseNoteNumbers ? $"{++number}. {note.Text}" : note.Text);
                    lines.Add("[END WORD WRAP]");
                }
            }

            File.WriteAllLines(inpPath, lines);
        }
    }
}
