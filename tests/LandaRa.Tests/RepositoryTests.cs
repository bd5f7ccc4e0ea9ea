/*
 * Runs documents with pw: paths through the main window and CheckedOutList. The
 * PWBRIDGE_REPOSITORY and PWBRIDGE_WORKING environment variables point at temp folders. Creating
 * an INP checks the document out to a working copy, leaving the repository file untouched.
 * Checking in copies the working files back, while freeing releases them and leaves the repository
 * as it was. xUnit builds a new instance for each test, so every test gets its own repository,
 * whose Project/deck.inp holds "old". It also gets its own main window and an empty
 * Program.projectInps, and Dispose closes the window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LandaRa.Project;
using Xunit;

namespace LandaRa.Tests
{
    /// <summary>
    /// Creating, checking in and freeing repository documents through the main window, ProjectINP,
    /// ProjectCommon and CheckedOutList, with the ProjectWise stand-in on a folder.
    /// </summary>
    [Collection("App")]
    public class RepositoryTests : IDisposable
    {
        private readonly string repository = AppFixture.NewFolder();
        private readonly FrmMain main = AppFixture.NewMainWindow();

        public RepositoryTests()
        {
            Environment.SetEnvironmentVariable("PWBRIDGE_REPOSITORY", repository);
            Environment.SetEnvironmentVariable("PWBRIDGE_WORKING", AppFixture.NewFolder());
            Directory.CreateDirectory(Path.Combine(repository, "Project"));
            File.WriteAllText(Path.Combine(repository, "Project", "deck.inp"), "old");
            // projectInps is static and shared with other tests, so stale entries would change the
            // counts asserted here.
            Program.projectInps.Clear();
        }

        public void Dispose()
        {
            main.Close();
        }

        /// <summary>
        /// Ticks the first wall-type note, then creates the INP and its TXT for the given path.
        /// </summary>
        private void CreateINPAndTXT(string path)
        {
            main.txtProject0.Text = path;
            main.WallNoteWallTypeListView.Items[0].Checked = true;
            main.createINPMenuItem.PerformClick();
            main.createTXTMenuItem.PerformClick();
        }

        /// <summary>
        /// The list is shown first, because Button.PerformClick raises Click only when the button
        /// can be selected.
        /// </summary>
        private void Click(CheckedOutList list, string button)
        {
            list.Show();
            AppFixture.Field<Button>(list, button).PerformClick();
        }

        [Fact]
        public void CreateINPAndTXTThenCheckInAll()
        {
            // The backslash form of the path is accepted here, and a later test uses forward
            // slashes.
            CreateINPAndTXT(@"pw:\\Project\deck.inp");

            ProjectINP inp = Assert.Single(Program.projectInps);
            Assert.Contains("[CENTER HEADER]WALL TYPE", File.ReadAllText(inp.LocalPath));
            // The repository copy keeps "old" until check-in; only the working copy has the new
            // content.
            Assert.Equal("old", File.ReadAllText(Path.Combine(repository, "Project", "deck.inp")));
            Assert.True(File.Exists(Path.Combine(repository, "Project", "deck.txt")));
            // The new TXT exists in the repository and is checked out as well.
            Assert.True(ProjectCommon.IsProjectCheckedOutToMe(@"pw:\\Project\deck.txt"));
            Assert.Equal(">> Created pw:\\\\Project\\deck.txt", main.StatusLabel.Text);

            // Passing true opens the list in check-in mode; false, used below, frees documents
            // instead.
            Click(new CheckedOutList(true, main), "btnCheckInAll");

            Assert.Contains("[CENTER HEADER]WALL TYPE", File.ReadAllText(Path.Combine(repository, "Project", "deck.inp")));
            Assert.Contains("WALL TYPE", File.ReadAllText(Path.Combine(repository, "Project", "deck.txt")));
            Assert.False(ProjectCommon.IsProjectCheckedOutToMe(@"pw:\\Project\deck.inp"));
            Assert.False(ProjectCommon.IsProjectCheckedOutToMe(@"pw:\\Project\deck.txt"));
            Assert.Empty(Program.projectInps);
            // Both documents are counted in the status line, and the checked-out list is emptied.
            Assert.Equal(">> Checked in 1 INPs of 1 files; Checked in 1 TXTs of 1 files; ", main.StatusLabel.Text);
        }

        [Fact]
        public void FreeSelectedLeavesTheRepositoryFilesAsTheyWere()
        {
            File.WriteAllText(Path.Combine(repository, "Project", "pier.inp"), "pier");
            CreateINPAndTXT("pw://Project/deck.inp");
            CreateINPAndTXT("pw://Project/pier.inp");
            Assert.Equal(2, Program.projectInps.Count);

            CheckedOutList list = new CheckedOutList(false, main);
            // Index 1 is pier, the second document created, so only pier is freed.
            list.lbxFilesCheckedOut.SelectedIndex = 1;
            Click(list, "btnCheckInSelected");

            Assert.Equal("pier", File.ReadAllText(Path.Combine(repository, "Project", "pier.inp")));
            // Freeing copies nothing back: pier.inp keeps its text and the new pier.txt stays
            // empty.
            Assert.Equal("", File.ReadAllText(Path.Combine(repository, "Project", "pier.txt")));
            Assert.False(ProjectCommon.IsProjectCheckedOutToMe("pw://Project/pier.inp"));
            Assert.False(ProjectCommon.IsProjectCheckedOutToMe("pw://Project/pier.txt"));
            Assert.True(ProjectCommon.IsProjectCheckedOutToMe("pw://Project/deck.inp"));
            // deck is still checked out and remains the only entry.
            Assert.Equal("pw://Project/deck.inp", Assert.Single(Program.projectInps).SourcePath);
            Assert.Equal(">> Freed 1 INPs of 1 files; Freed 1 TXTs of 1 files; ", main.StatusLabel.Text);

            Click(new CheckedOutList(false, main), "btnCheckInAll");
            // Freeing deck too leaves its repository copy at "old".
            Assert.Equal("old", File.ReadAllText(Path.Combine(repository, "Project", "deck.inp")));
            Assert.False(ProjectCommon.IsProjectCheckedOutToMe("pw://Project/deck.inp"));
            Assert.Equal(">> Freed 1 INPs of 1 files; Freed 1 TXTs of 1 files; ", main.StatusLabel.Text);
        }

        [Fact]
        public void ADocumentMissingFromTheRepositoryReportsTheCheckOutFailure()
        {
            main.txtProject0.Text = "pw://Project/missing.inp";
            main.createINPMenuItem.PerformClick();

            // The status reports the failed lookup, and nothing is added to the checked-out list.
            Assert.Equal(">> Failed to get GUID from moniker with URI of pw://Project/missing.inp", main.StatusLabel.Text);
            Assert.Empty(Program.projectInps);
        }
    }
}
