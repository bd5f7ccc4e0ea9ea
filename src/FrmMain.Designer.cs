namespace LandaRa
{
    partial class FrmMain : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem("File");
            this.createINPMenuItem = new System.Windows.Forms.ToolStripMenuItem("Create INP", null, this.createINPMenuItem_Click);
            this.createTXTMenuItem = new System.Windows.Forms.ToolStripMenuItem("Create TXT", null, this.createTXTMenuItem_Click);
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem("Preview", null, this.previewMenuItem_Click);
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem("Clear", null, this.clearMenuItem_Click);
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem("Exit", null, this.exitMenuItem_Click);
            this.documentsMenuItem = new System.Windows.Forms.ToolStripMenuItem("Documents");
            this.checkInMenuItem = new System.Windows.Forms.ToolStripMenuItem("Check In Documents...", null, this.checkInMenuItem_Click);
            this.freeMenuItem = new System.Windows.Forms.ToolStripMenuItem("Free Documents...", null, this.freeMenuItem_Click);
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem("Options");
            this.useColumnHeaderSelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem("Use Column Header Select All");
            this.useNoteNumbersMenuItem = new System.Windows.Forms.ToolStripMenuItem("Use Note Numbers");
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem("Help");
            this.helpPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem("Help", null, this.helpPDFMenuItem_Click);
            this.symbolsMenuItem = new System.Windows.Forms.ToolStripMenuItem("Engineering Symbols", null, this.symbolsMenuItem_Click);
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem("About", null, this.aboutMenuItem_Click);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.projectTab = new System.Windows.Forms.TabPage("Project");
            this.bridgeTab = new System.Windows.Forms.TabPage("Bridge");
            this.hydraulicTab = new System.Windows.Forms.TabPage("Hydraulic");
            this.wallTab = new System.Windows.Forms.TabPage("Wall");
            this.lblProject0 = new System.Windows.Forms.Label();
            this.lblProject1 = new System.Windows.Forms.Label();
            this.lblProject2 = new System.Windows.Forms.Label();
            this.lblUnitOfMeasure = new System.Windows.Forms.Label();
            this.txtProject0 = new System.Windows.Forms.TextBox();
            this.txtProject1 = new System.Windows.Forms.TextBox();
            this.txtProject2 = new System.Windows.Forms.TextBox();
            this.UnitOfMeasureComboBox = new System.Windows.Forms.ComboBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.BridgeNoteBridgeConsistOfListView = NewChecklist("BridgeNoteBridgeConsistOfListView");
            this.BridgeNoteDrainageDataListView = NewChecklist("BridgeNoteDrainageDataListView");
            this.BridgeNoteConstructionSequenceListView = NewChecklist("BridgeNoteConstructionSequenceListView");
            this.BridgeNoteTrafficDataListView = NewChecklist("BridgeNoteTrafficDataListView");
            this.BridgeNoteUtilitiesListView = NewChecklist("BridgeNoteUtilitiesListView");
            this.BridgeNoteGeneralNotesListView = NewChecklist("BridgeNoteGeneralNotesListView");
            this.BridgeNoteDesignDataListView = NewChecklist("BridgeNoteDesignDataListView");
            this.BridgeNoteSummaryOfQuantitiesListView = NewChecklist("BridgeNoteSummaryOfQuantitiesListView");
            this.HydraulicNoteBridgeConsistOfListView = NewChecklist("HydraulicNoteBridgeConsistOfListView");
            this.HydraulicNoteDrainageDataListView = NewChecklist("HydraulicNoteDrainageDataListView");
            this.HydraulicNoteConstructionSequenceListView = NewChecklist("HydraulicNoteConstructionSequenceListView");
            this.HydraulicNoteTrafficDataListView = NewChecklist("HydraulicNoteTrafficDataListView");
            this.HydraulicNoteUtilitiesListView = NewChecklist("HydraulicNoteUtilitiesListView");
            this.HydraulicNoteGeneralNotesListView = NewChecklist("HydraulicNoteGeneralNotesListView");
            this.HydraulicNoteDesignDataListView = NewChecklist("HydraulicNoteDesignDataListView");
            this.HydraulicNoteDataTablesListView = NewChecklist("HydraulicNoteDataTablesListView");
            this.WallNoteWallTypeListView = NewChecklist("WallNoteWallTypeListView");
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.projectTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createINPMenuItem,
            this.createTXTMenuItem,
            this.previewMenuItem,
            this.clearMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exitMenuItem});
            this.documentsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkInMenuItem,
            this.freeMenuItem});
            this.useColumnHeaderSelectAllMenuItem.CheckOnClick = true;
            this.useColumnHeaderSelectAllMenuItem.CheckedChanged += new System.EventHandler(this.useColumnHeaderSelectAllMenuItem_CheckedChanged);
            this.useNoteNumbersMenuItem.CheckOnClick = true;
            this.useNoteNumbersMenuItem.CheckedChanged += new System.EventHandler(this.useNoteNumbersMenuItem_CheckedChanged);
            this.optionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useColumnHeaderSelectAllMenuItem,
            this.useNoteNumbersMenuItem});
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpPDFMenuItem,
            this.symbolsMenuItem,
            this.aboutMenuItem});
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.documentsMenuItem,
            this.optionsMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // projectTab
            // 
            this.lblProject0.Location = new System.Drawing.Point(12, 20);
            this.lblProject0.Size = new System.Drawing.Size(120, 20);
            this.lblProject0.Text = "Project file";
            this.txtProject0.Location = new System.Drawing.Point(140, 18);
            this.txtProject0.Size = new System.Drawing.Size(560, 20);
            this.txtProject0.Name = "txtProject0";
            this.txtProject0.TextChanged += new System.EventHandler(this.txtProject0_TextChanged);
            this.lblProject1.Location = new System.Drawing.Point(12, 56);
            this.lblProject1.Size = new System.Drawing.Size(120, 20);
            this.lblProject1.Text = "Heading line 1";
            this.txtProject1.Location = new System.Drawing.Point(140, 54);
            this.txtProject1.Size = new System.Drawing.Size(560, 20);
            this.txtProject1.Name = "txtProject1";
            this.lblProject2.Location = new System.Drawing.Point(12, 92);
            this.lblProject2.Size = new System.Drawing.Size(120, 20);
            this.lblProject2.Text = "Heading line 2";
            this.txtProject2.Location = new System.Drawing.Point(140, 90);
            this.txtProject2.Size = new System.Drawing.Size(560, 20);
            this.txtProject2.Name = "txtProject2";
            this.lblUnitOfMeasure.Location = new System.Drawing.Point(12, 128);
            this.lblUnitOfMeasure.Size = new System.Drawing.Size(120, 20);
            this.lblUnitOfMeasure.Text = "Units";
            this.UnitOfMeasureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitOfMeasureComboBox.Items.AddRange(new object[] { "English", "Metric" });
            this.UnitOfMeasureComboBox.Location = new System.Drawing.Point(140, 126);
            this.UnitOfMeasureComboBox.Size = new System.Drawing.Size(120, 21);
            this.UnitOfMeasureComboBox.Name = "UnitOfMeasureComboBox";
            this.UnitOfMeasureComboBox.SelectedIndexChanged += new System.EventHandler(this.UnitOfMeasureComboBox_SelectedIndexChanged);
            this.projectTab.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblProject0, this.txtProject0, this.lblProject1, this.txtProject1,
            this.lblProject2, this.txtProject2, this.lblUnitOfMeasure, this.UnitOfMeasureComboBox});
            this.projectTab.Name = "projectTab";
            // 
            // bridgeTab, hydraulicTab, wallTab
            // 
            this.bridgeTab.Controls.Add(NewChecklistPanel(
                this.BridgeNoteBridgeConsistOfListView, this.BridgeNoteDrainageDataListView,
                this.BridgeNoteConstructionSequenceListView, this.BridgeNoteTrafficDataListView,
                this.BridgeNoteUtilitiesListView, this.BridgeNoteGeneralNotesListView,
                this.BridgeNoteDesignDataListView, this.BridgeNoteSummaryOfQuantitiesListView));
            this.bridgeTab.Name = "bridgeTab";
            this.hydraulicTab.Controls.Add(NewChecklistPanel(
                this.HydraulicNoteBridgeConsistOfListView, this.HydraulicNoteDrainageDataListView,
                this.HydraulicNoteConstructionSequenceListView, this.HydraulicNoteTrafficDataListView,
                this.HydraulicNoteUtilitiesListView, this.HydraulicNoteGeneralNotesListView,
                this.HydraulicNoteDesignDataListView, this.HydraulicNoteDataTablesListView));
            this.hydraulicTab.Name = "hydraulicTab";
            this.wallTab.Controls.Add(NewChecklistPanel(this.WallNoteWallTypeListView));
            this.wallTab.Name = "wallTab";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.projectTab, this.bridgeTab, this.hydraulicTab, this.wallTab});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(1000, 24);
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bridge Notes";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.projectTab.ResumeLayout(false);
            this.projectTab.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createINPMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem createTXTMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem previewMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem clearMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem checkInMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem freeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem useColumnHeaderSelectAllMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem useNoteNumbersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpPDFMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem symbolsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage projectTab;
        private System.Windows.Forms.TabPage bridgeTab;
        private System.Windows.Forms.TabPage hydraulicTab;
        private System.Windows.Forms.TabPage wallTab;
        private System.Windows.Forms.Label lblProject0;
        private System.Windows.Forms.Label lblProject1;
        private System.Windows.Forms.Label lblProject2;
        private System.Windows.Forms.Label lblUnitOfMeasure;
        internal System.Windows.Forms.TextBox txtProject0;
        internal System.Windows.Forms.TextBox txtProject1;
        internal System.Windows.Forms.TextBox txtProject2;
        internal System.Windows.Forms.ComboBox UnitOfMeasureComboBox;
        internal System.Windows.Forms.Label StatusLabel;
        internal System.Windows.Forms.ListView BridgeNoteBridgeConsistOfListView;
        internal System.Windows.Forms.ListView BridgeNoteDrainageDataListView;
        internal System.Windows.Forms.ListView BridgeNoteConstructionSequenceListView;
        internal System.Windows.Forms.ListView BridgeNoteTrafficDataListView;
        internal System.Windows.Forms.ListView BridgeNoteUtilitiesListView;
        internal System.Windows.Forms.ListView BridgeNoteGeneralNotesListView;
        internal System.Windows.Forms.ListView BridgeNoteDesignDataListView;
        internal System.Windows.Forms.ListView BridgeNoteSummaryOfQuantitiesListView;
        internal System.Windows.Forms.ListView HydraulicNoteBridgeConsistOfListView;
        internal System.Windows.Forms.ListView HydraulicNoteDrainageDataListView;
        internal System.Windows.Forms.ListView HydraulicNoteConstructionSequenceListView;
        internal System.Windows.Forms.ListView HydraulicNoteTrafficDataListView;
        internal System.Windows.Forms.ListView HydraulicNoteUtilitiesListView;
        internal System.Windows.Forms.ListView HydraulicNoteGeneralNotesListView;
        internal System.Windows.Forms.ListView HydraulicNoteDesignDataListView;
        internal System.Windows.Forms.ListView HydraulicNoteDataTablesListView;
        internal System.Windows.Forms.ListView WallNoteWallTypeListView;
    }
}
