using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LandaRa.Objects;
using LandaRa.Project;
using LandaRa.Properties;
using LandaRa.Utility;

namespace LandaRa
{
    /// <summary>
    /// The main window: the project tab and the bridge, hydraulic and wall checklists, with the
    /// commands that turn the ticked notes into a project INP and its TXT.
    /// </summary>
    public partial class FrmMain : Form
    {
        private FrmSplash splash;

        // The toggle state of each checklist's column header, for GUIUtility.ToggleCheckBoxes.
        private Dictionary<ListView, bool> toggledOn = new Dictionary<ListView, bool>();

        internal NoteData noteData = new NoteData();

        /// <summary>
        /// Every checklist, in the order their notes go into the INP.
        /// </summary>
        internal ListView[] Checklists
        {
            get
            {
                return new[] {
                    BridgeNoteBridgeConsistOfListView, BridgeNoteDrainageDataListView, BridgeNoteConstructionSequenceListView,
                    BridgeNoteTrafficDataListView, BridgeNoteUtilitiesListView, BridgeNoteGeneralNotesListView,
                    BridgeNoteDesignDataListView, BridgeNoteSummaryOfQuantitiesListView,
                    HydraulicNoteBridgeConsistOfListView, HydraulicNoteDrainageDataListView, HydraulicNoteConstructionSequenceListView,
                    HydraulicNoteTrafficDataListView, HydraulicNoteUtilitiesListView, HydraulicNoteGeneralNotesListView,
                    HydraulicNoteDesignDataListView, HydraulicNoteDataTablesListView,
                    WallNoteWallTypeListView };
            }
        }

        public FrmMain(FrmSplash splash)
        {
            InitializeComponent();
            this.splash = splash;

            txtProject0.Text = Settings.Default.ProjectFileSpec;
            useColumnHeaderSelectAllMenuItem.Checked = Settings.Default.UseColumnHeaderSelectAll;
            useNoteNumbersMenuItem.Checked = Settings.Default.UseNoteNumbers;
            GUIUtility.UseColumnHeaderToggle = Settings.Default.UseColumnHeaderSelectAll;

            // Selecting the unit loads the checklists.
            UnitOfMeasureComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The checklists have their size only once the form is laid out on screen.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            GUIUtility.InitializeAllListViewColumnHeaderWidths(this);
        }

        private ListView NewChecklist(string name)
        {
            ListView checklist = new ListView();
            checklist.Name = name;
            checklist.View = View.Details;
            checklist.CheckBoxes = true;
            checklist.FullRowSelect = true;
            checklist.ShowItemToolTips = true;
            checklist.Dock = DockStyle.Fill;
            checklist.Columns.Add(name);
            checklist.ColumnClick += new ColumnClickEventHandler(Checklist_ColumnClick);
            checklist.VisibleChanged += new EventHandler(Checklist_VisibleChanged);
            return checklist;
        }

        /// <summary>
        /// Lays the checklists out two to a row, filling the tab.
        /// </summary>
        private static TableLayoutPanel NewChecklistPanel(params ListView[] checklists)
        {
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = Math.Min(2, checklists.Length);
            panel.RowCount = (checklists.Length + 1) / 2;
            for (int i = 0; i < panel.ColumnCount; i++)
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / panel.ColumnCount));
            for (int i = 0; i < panel.RowCount; i++)
                panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / panel.RowCount));
            panel.Controls.AddRange(checklists);
            return panel;
        }

        /// <summary>
        /// Reads the notes files of the selected unit into noteData and fills the checklists,
        /// each named by its DataList.
        /// </summary>
        private void LoadNotes()
        {
            bool metric = UnitOfMeasureComboBox.Text == "Metric";
            noteData.BridgeData = ReadNotes(metric ? ApplicationSettings.BridgeMetric : ApplicationSettings.BridgeEnglish);
            noteData.HydraulicData = ReadNotes(metric ? ApplicationSettings.HydraulicMetric : ApplicationSettings.HydraulicEnglish);
            noteData.WallData = ReadNotes(metric ? ApplicationSettings.WallMetric : ApplicationSettings.WallEnglish);

            toggledOn.Clear();
            ListView[] checklists = Checklists;
            foreach (ListView checklist in checklists)
                checklist.Items.Clear();

            foreach (DataList dataList in noteData.BridgeData.Concat(noteData.HydraulicData).Concat(noteData.WallData))
            {
                ListView checklist = checklists.FirstOrDefault(x => x.Name == dataList.Name);
                if (checklist == null)
                    continue;
                checklist.Columns[0].Text = dataList.Title;
                foreach (string note in dataList.Notes)
                    checklist.Items.Add(note);
            }
        }

        private static List<DataList> ReadNotes(string fileName)
        {
            string path = ApplicationFolders.AppNotes + "\\" + fileName;
            List<DataList> notes = (List<DataList>)XmlHelper.Deserialize(path, typeof(List<DataList>));
            if (notes == null)
                Program.Log("Unable to read notes file " + path);
            return notes ?? new List<DataList>();
        }

        private void UnitOfMeasureComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadNotes();
        }

        private void txtProject0_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.ProjectFileSpec = txtProject0.Text;
        }

        /// <summary>
        /// Mono stacks a list view's header below its items when the items change while the list
        /// is hidden; a change of header style, once the list shows, lays the header out again.
        /// </summary>
        private void Checklist_VisibleChanged(object sender, EventArgs e)
        {
            ListView checklist = (ListView)sender;
            if (!checklist.Visible)
                return;
            checklist.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            checklist.HeaderStyle = ColumnHeaderStyle.Clickable;
        }

        private void Checklist_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView checklist = (ListView)sender;
            bool toggled;
            toggledOn.TryGetValue(checklist, out toggled);
            GUIUtility.ToggleCheckBoxes(checklist, ref toggled);
            toggledOn[checklist] = toggled;
        }

        private void createINPMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ProjectINP inp = new ProjectINP(txtProject0.Text, this);
                if (inp.LastExceptionMessage != "")
                    throw new Exception(inp.LastExceptionMessage);

                // A repository INP is built into its checked-out working copy and kept for check-in.
                if (inp.GetDiscipline() == ProjectDiscipline.Type.ProjectWise)
                {
                    FormatINP.BuildProjectInputFile(inp.LocalPath, this);
                    FileUtility.OpenTextFile(inp.LocalPath);
                    Program.projectInps.RemoveAll(x => x.SourcePath == inp.SourcePath);
                    Program.projectInps.Add(inp);
                }
                StatusMessages.Message(StatusLabel, StatusMessages.Type.Info, "Created " + txtProject0.Text);
            }
            catch (Exception ex)
            {
                StatusMessages.Message(StatusLabel, StatusMessages.Type.Error, ex.Message);
            }
        }

        private void createTXTMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ProjectTXT txt;
                if (ProjectDiscipline.GetFromFileSpec() == ProjectDiscipline.Type.ProjectWise)
                {
                    ProjectINP inp = Program.projectInps.Find(x => x.SourcePath == txtProject0.Text);
                    if (inp == null)
                        throw new Exception("Create the INP of " + txtProject0.Text + " first.");
                    txt = inp.OpenMatchingProjectText(true, true);
                    if (!txt.IsValid)
                        throw new Exception(txt.LastExceptionMessage);
                    TextFileUtility.CreateTXTFileFromINP(txt.LocalPath, inp.LocalPath);
                }
                else
                {
                    txt = new ProjectTXT(GUIUtility.GetTextFileNameFromInp(txtProject0.Text));
                    if (!txt.IsValid)
                        throw new Exception(txt.LastExceptionMessage);
                    TextFileUtility.CreateTXTFileFromINP(txt.LocalPath, txtProject0.Text);
                }
                FileUtility.OpenTextFile(txt.LocalPath);
                StatusMessages.Message(StatusLabel, StatusMessages.Type.Info, "Created " + txt.SourcePath);
            }
            catch (Exception ex)
            {
                Program.LogEx(ex);
                StatusMessages.Message(StatusLabel, StatusMessages.Type.Error, ex.Message);
            }
        }

        private void previewMenuItem_Click(object sender, EventArgs e)
        {
            noteData.notePreviewData.Clear();
            foreach (ListView checklist in Checklists)
            {
                foreach (ListViewItem note in checklist.CheckedItems)
                    noteData.notePreviewData.Add(note.Text);
            }
            new NotesPreview(this).Show(this);
        }

        private void clearMenuItem_Click(object sender, EventArgs e)
        {
            GUIUtility.ClearForm(this);
        }

        private void checkInMenuItem_Click(object sender, EventArgs e)
        {
            new CheckedOutList(true, this).ShowDialog(this);
        }

        private void freeMenuItem_Click(object sender, EventArgs e)
        {
            new CheckedOutList(false, this).ShowDialog(this);
        }

        private void useColumnHeaderSelectAllMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.UseColumnHeaderSelectAll = useColumnHeaderSelectAllMenuItem.Checked;
            GUIUtility.UseColumnHeaderToggle = useColumnHeaderSelectAllMenuItem.Checked;
        }

        private void useNoteNumbersMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.UseNoteNumbers = useNoteNumbersMenuItem.Checked;
        }

        private void helpPDFMenuItem_Click(object sender, EventArgs e)
        {
            // A relative HelpFilePath is taken from the executable's folder.
            FileUtility.OpenPDFFile(Path.Combine(ApplicationFolders.AppExecutable, ApplicationSettings.HelpFilePath, ApplicationSettings.PDFFileName));
        }

        private void symbolsMenuItem_Click(object sender, EventArgs e)
        {
            new frmSymbolsEnglish().ShowDialog(this);
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            new FrmAbout().ShowDialog(this);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The hidden splash is the program's main form, so closing it ends the program.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            splash.Close();
        }
    }
}
