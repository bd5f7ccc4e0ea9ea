/*
 * Drives FrmMain through its public controls and menu items: checklist content and unit switching,
 * the header select-all option, preview, INP and TXT creation, and Clear. Most tests build a
 * window with AppFixture.NewMainWindow and close it at the end. The shared fixture sets TextEditor
 * to /bin/true, so creating an INP launches an editor that opens nothing. The one exception is the
 * test that swaps in a script.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LandaRa.Project;
using LandaRa.Properties;
using Xunit;

namespace LandaRa.Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        [Fact]
        public void ChecklistsShowTheNotesOfTheSelectedUnitAndClosingEndsTheSplash()
        {
            // The splash is handed to FrmMain, so closing the main window can dispose it.
            FrmSplash splash = new FrmSplash();
            splash.Show();
            FrmMain main = new FrmMain(splash);
            main.Show();

            // Every checklist is filled from the note files as soon as the window is shown.
            Assert.All(main.Checklists, checklist => Assert.NotEmpty(checklist.Items));
            Assert.Equal("BRIDGE CONSISTS OF", main.BridgeNoteBridgeConsistOfListView.Columns[0].Text);
            Assert.Contains("120 FT", main.BridgeNoteBridgeConsistOfListView.Items[0].Text);
            // The first eight checklists together hold exactly the bridge notes, one item per
            // note.
            Assert.Equal(main.noteData.BridgeData.Sum(x => x.Notes.Count), main.Checklists.Take(8).Sum(x => x.Items.Count));

            // Index 1 switches the unit. The same first notes then read in metres in both the
            // bridge and the wall checklists.
            main.UnitOfMeasureComboBox.SelectedIndex = 1;
            Assert.Contains("36.5 M", main.BridgeNoteBridgeConsistOfListView.Items[0].Text);
            Assert.Contains("4.3 M", main.WallNoteWallTypeListView.Items[0].Text);

            main.Close();
            Assert.True(splash.IsDisposed);
        }

        [Fact]
        public void ChecklistTitlesStayOnScreenAfterAUnitChangeMadeWhileTheirTabsWereHidden()
        {
            FrmMain main = AppFixture.NewMainWindow();
            // Visits each tab once so its list views are created and drawn. Returning to tab 0
            // then keeps them hidden during the unit change.
            for (int tab = 1; tab <= 3; tab++)
                ShowTab(main, tab);
            ShowTab(main, 0);
            main.UnitOfMeasureComboBox.SelectedIndex = 1;

            for (int tab = 1; tab <= 3; tab++)
            {
                ShowTab(main, tab);
                // The header's right end is blank; the notes below it are drawn on white.
                foreach (ListView checklist in main.Checklists.Where(x => x.Parent.Parent == main.tabControl1.SelectedTab))
                using (Bitmap screen = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(screen))
                {
                    // Copies the one screen pixel 10 pixels in from the header's right end and 8
                    // down. The test fails if it matches the list's back colour, which is the case
                    // when notes are drawn where the header should be.
                    graphics.CopyFromScreen(checklist.PointToScreen(new Point(checklist.ClientSize.Width - 10, 8)), Point.Empty, screen.Size);
                    Assert.NotEqual(checklist.BackColor.ToArgb(), screen.GetPixel(0, 0).ToArgb());
                }
            }
            main.Close();
        }

        /// <summary>
        /// Pumps the message loop ten times, about 200 ms in all, so the chosen tab is laid out and
        /// painted before the screen is read.
        /// </summary>
        private static void ShowTab(FrmMain main, int tab)
        {
            main.tabControl1.SelectedIndex = tab;
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ColumnHeaderTicksAndUnticksAChecklistOnlyWhileItsOptionIsOn()
        {
            FrmMain main = AppFixture.NewMainWindow();
            ListView checklist = main.BridgeNoteUtilitiesListView;

            // With the option off, a header click must leave every item unticked.
            main.useColumnHeaderSelectAllMenuItem.Checked = false;
            AppFixture.ClickColumnHeader(checklist);
            Assert.Empty(checklist.CheckedItems);

            // PerformClick toggles the menu item and saves the option to Settings.
            main.useColumnHeaderSelectAllMenuItem.PerformClick();
            Assert.True(Settings.Default.UseColumnHeaderSelectAll);
            AppFixture.ClickColumnHeader(checklist);
            Assert.Equal(checklist.Items.Count, checklist.CheckedItems.Count);
            // Only the clicked list is affected; a neighbouring checklist stays unticked.
            Assert.Empty(main.BridgeNoteTrafficDataListView.CheckedItems);
            // A second click on a fully ticked list clears it.
            AppFixture.ClickColumnHeader(checklist);
            Assert.Empty(checklist.CheckedItems);

            // Turns the option off again, since Settings is shared by every later test.
            main.useColumnHeaderSelectAllMenuItem.PerformClick();
            Assert.False(Settings.Default.UseColumnHeaderSelectAll);
            main.Close();
        }

        [Fact]
        public void PreviewShowsTheTickedNotes()
        {
            FrmMain main = AppFixture.NewMainWindow();
            main.BridgeNoteGeneralNotesListView.Items[1].Checked = true;
            main.WallNoteWallTypeListView.Items[0].Checked = true;

            main.previewMenuItem.PerformClick();

            // notePreviewData holds the texts of the ticked notes in checklist order, bridge
            // before wall.
            Assert.Equal(new[] { main.BridgeNoteGeneralNotesListView.Items[1].Text, main.WallNoteWallTypeListView.Items[0].Text },
                main.noteData.notePreviewData);
            NotesPreview preview = Application.OpenForms.OfType<NotesPreview>().Last();
            // The preview's text box is private, so it is read through reflection.
            Assert.Contains(main.WallNoteWallTypeListView.Items[0].Text, AppFixture.Field<RichTextBox>(preview, "NotesPreviewTextBox").Text);
            preview.Close();
            main.Close();
        }

        [Fact]
        public void CreateINPWritesTheHeadingsAndExactlyTheTickedNotesAndOpensThemInTheEditor()
        {
            // The folder name contains a space, so the path handed to the editor has to arrive as
            // one argument.
            string folder = Directory.CreateDirectory(Path.Combine(AppFixture.NewFolder(), "my jobs")).FullName;
            string inp = Path.Combine(folder, "deck.inp");
            // An editor that writes the arguments it was given, one a line, beside itself.
            string editor = Path.Combine(folder, "editor");
            File.WriteAllText(editor, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            // The script is made executable, or Process.Start could not run it.
            Process.Start("chmod", "+x \"" + editor + "\"").WaitForExit();
            ApplicationSettings.TextEditor = editor;
            FrmMain main = AppFixture.NewMainWindow();
            // Turns numbering off, so the notes are written without "1. " prefixes.
            main.useNoteNumbersMenuItem.Checked = false;
            main.txtProject0.Text = inp;
            main.txtProject1.Text = "ROUTE 9 OVER MILL CREEK";
            main.txtProject2.Text = "BRIDGE NO. 4512";
            main.BridgeNoteGeneralNotesListView.Items[0].Checked = true;
            main.HydraulicNoteDataTablesListView.Items[1].Checked = true;

            main.createINPMenuItem.PerformClick();

            // The INP begins with the five format directives and one centred header for each
            // filled title box. Each checklist with ticked notes then adds a space, its centred
            // title and a word-wrap block.
            Assert.Equal(new[] {
                "[LEFT MARGIN=1]", "[RIGHT MARGIN=80]", "[INDENT FIRST LINE=1]", "[INDENT BODY=5]", "[LINE SPACING=1]",
                "[CENTER HEADER]ROUTE 9 OVER MILL CREEK", "[CENTER HEADER]BRIDGE NO. 4512",
                "[SPACE]", "[CENTER HEADER]GENERAL NOTES",
                "[WORD WRAP]", main.BridgeNoteGeneralNotesListView.Items[0].Text, "[END WORD WRAP]",
                "[SPACE]", "[CENTER HEADER]DATA TABLES",
                "[WORD WRAP]", main.HydraulicNoteDataTablesListView.Items[1].Text, "[END WORD WRAP]" }, File.ReadAllLines(inp));
            Assert.Equal(">> Created " + inp, main.StatusLabel.Text);
            // The created path is remembered in Settings.
            Assert.Equal(inp, Settings.Default.ProjectFileSpec);
            string args = editor + ".args";
            // The editor runs as a separate process, so this polls up to 100 times at 50 ms, 5 s
            // in all, until its argument file has content.
            for (int i = 0; i < 100 && !(File.Exists(args) && new FileInfo(args).Length > 0); i++)
                System.Threading.Thread.Sleep(50);
            // Exactly one argument came through: the whole path, space included.
            Assert.Equal(new[] { inp }, File.ReadAllLines(args));
            // Restores the do-nothing editor for the tests that follow.
            ApplicationSettings.TextEditor = "/bin/true";

            ProjectINP project = new ProjectINP(inp, main);
            Assert.True(project.IsValid);
            Assert.Equal(inp, project.LocalPath);
            // The matching text document of a local INP is the same name with .txt, in the same
            // folder.
            Assert.Equal(Path.Combine(folder, "deck.txt"), project.OpenMatchingProjectText(false, true).LocalPath);

            // A path that is only whitespace is refused with a status message, and no file is
            // written.
            main.txtProject0.Text = " ";
            main.createINPMenuItem.PerformClick();
            Assert.Equal(">> Null or whitespace INP source path.", main.StatusLabel.Text);
            main.Close();
        }

        [Fact]
        public void NotesAreNumberedFromOneInEachChecklistWhileUseNoteNumbersIsOn()
        {
            string inp = Path.Combine(AppFixture.NewFolder(), "deck.inp");
            FrmMain main = AppFixture.NewMainWindow();
            main.txtProject0.Text = inp;
            main.BridgeNoteDesignDataListView.Items[0].Checked = true;
            // Items 0 and 2 are ticked, so the numbers count ticked notes, not positions: item 2
            // is written as "2.".
            main.BridgeNoteDesignDataListView.Items[2].Checked = true;
            main.WallNoteWallTypeListView.Items[1].Checked = true;

            main.useNoteNumbersMenuItem.Checked = true;
            main.createINPMenuItem.PerformClick();
            // Turns numbering off again so later tests keep their plain note text.
            main.useNoteNumbersMenuItem.Checked = false;

            // Directive lines all start with '[', so dropping them leaves only the notes.
            string[] notes = File.ReadAllLines(inp).Where(x => !x.StartsWith("[")).ToArray();
            Assert.Equal(new[] {
                "1. " + main.BridgeNoteDesignDataListView.Items[0].Text,
                "2. " + main.BridgeNoteDesignDataListView.Items[2].Text,
                "1. " + main.WallNoteWallTypeListView.Items[1].Text }, notes);
            main.Close();
        }

        [Fact]
        public void CreateTXTFormatsTheINPBesideIt()
        {
            string folder = AppFixture.NewFolder();
            FrmMain main = AppFixture.NewMainWindow();
            main.txtProject0.Text = Path.Combine(folder, "deck.inp");
            main.txtProject1.Text = "MILL CREEK";
            main.BridgeNoteConstructionSequenceListView.Items[0].Checked = true;
            main.createINPMenuItem.PerformClick();

            main.createTXTMenuItem.PerformClick();

            string[] text = File.ReadAllLines(Path.Combine(folder, "deck.txt"));
            // Default margin 80: (80 - 10) / 2 = 35 spaces before the heading.
            Assert.Equal(new string(' ', 35) + "MILL CREEK", text[0]);
            Assert.Equal("", text[1]);
            Assert.Equal("CONSTRUCTION SEQUENCE", text[2].Trim());
            // The note is justified to 79 characters, and its continuation is indented 5.
            Assert.Equal(" STAGE  1:  BUILD  THE  NEW  HALF OF THE BRIDGE WHILE TRAFFIC USES THE EXISTING", text[3]);
            Assert.Equal("     BRIDGE.", text[4]);
            Assert.Equal(">> Created " + Path.Combine(folder, "deck.txt"), main.StatusLabel.Text);

            main.txtProject0.Text = Path.Combine(folder, "missing.inp");
            main.createTXTMenuItem.PerformClick();
            // A missing INP turns the status text red.
            Assert.Equal(System.Drawing.Color.Red, main.StatusLabel.ForeColor);
            main.Close();
        }

        [Fact]
        public void ClearEmptiesTheBoxesAndUnticksEveryChecklist()
        {
            FrmMain main = AppFixture.NewMainWindow();
            main.txtProject1.Text = "HEADING";
            main.UnitOfMeasureComboBox.SelectedIndex = 1;
            main.tabControl1.SelectedIndex = 2;
            main.BridgeNoteTrafficDataListView.Items[0].Checked = true;
            main.WallNoteWallTypeListView.Items[2].Checked = true;

            main.clearMenuItem.PerformClick();

            // Clear empties both the title box and the path box. It then sets the unit back to
            // index 0 and the tab back to the project tab.
            Assert.Equal("", main.txtProject1.Text);
            Assert.Equal("", main.txtProject0.Text);
            Assert.Equal(0, main.UnitOfMeasureComboBox.SelectedIndex);
            Assert.Same(main.projectTab, main.tabControl1.SelectedTab);
            Assert.All(main.Checklists, checklist => Assert.Empty(checklist.CheckedItems));
            main.Close();
        }
    }
}
