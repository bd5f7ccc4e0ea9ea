/*
 * Lets the user release project documents in one of two modes fixed at construction: checking them
 * in, or freeing them without check-in. The list box is filled once from the shared
 * Program.projectInps list by source path. Both action handlers act on each document checked out
 * to the current user, then on its matching TXT file, and count successes against attempts.
 * ReportStatus turns those counts into one line on the main form's status label, then the form
 * closes; check-in-all empties the shared list, while check-in-selected removes only entries whose
 * document and text file both succeeded.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaRa.Project;
using LandaRa.Utility;

#endregion


namespace LandaRa
{
    public class CheckedOutList : Form
    {
        private Button btnExitCheckOut;
        private Button btnCheckInAll;
        private Button btnCheckInSelected;
        public ListBox lbxFilesCheckedOut;

        /// <summary>
        /// Attempt counts that ReportStatus shows as the "of N files" totals; a TXT is only
        /// attempted after its INP succeeded, so the TXT total grows only behind an INP success.
        /// </summary>
        private int totalInpFiles { get; set; }
        private int totalTxtFiles { get; set; }
        /// <summary>
        /// Chooses check-in over freeing in every handler and message; set once in the constructor.
        /// </summary>
        private bool isCheckIn { get; set; }
        /// <summary>
        /// Main form whose StatusLabel receives the result line.
        /// </summary>
        private FrmMain form { get; set; }

        // Required designer variable.
        private IContainer components = null;

        public CheckedOutList(bool isCheckIn, FrmMain form)
        {
            this.isCheckIn = isCheckIn;
            this.form = form;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Free wording is the default, and check-in mode replaces the window and button text;
            // both override the labels set by InitializeComponent.
            Text = "Free Documents";
            btnCheckInAll.Text = "Free All";
            btnCheckInSelected.Text = "Free Selected";
            if (isCheckIn)
            {
                Text = "Check In Documents";
                btnCheckInAll.Text = "Check In All";
                btnCheckInSelected.Text = "Check In Selected";
            }
            // Filled after InitializeComponent because the list box only exists once that has run.
            BuildFileList();
        }

        /// <summary>
        /// Shows each document's SourcePath string; the selection handler finds documents again by
        /// comparing these strings, so the path serves as the key.
        /// </summary>
        private void BuildFileList()
        {
            foreach (var x in Program.projectInps)
            {
                lbxFilesCheckedOut.Items.Add(x.SourcePath);
            }
        }

        private void btnExitCheckOut_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The text file is counted once it is checked out to the user, whether or not its check-in
        /// succeeds.
        /// </summary>
        private bool CheckInMatchingTXT(ProjectINP pi)
        {
            // The TXT path is derived from the INP path; a TXT not checked out to the user is
            // neither counted nor attempted, and false is returned.
            var txtURI = GUIUtility.GetTXTURIPathFromINPURIPath(pi.SourcePath);
            if (!ProjectCommon.IsProjectCheckedOutToMe(txtURI))
                return false;
            totalTxtFiles++;
            if (!ProjectCommon.TryCheckIn(txtURI))
                return false;
            return true;
        }

        /// <summary>
        /// Same sequence as CheckInMatchingTXT but frees the text file; it is counted in
        /// totalTxtFiles once found checked out to the user, whether or not freeing succeeds.
        /// </summary>
        private bool FreeMatchingTXT(ProjectINP pi)
        {
            var txtURI = GUIUtility.GetTXTURIPathFromINPURIPath(pi.SourcePath);
            if (!ProjectCommon.IsProjectCheckedOutToMe(txtURI))
                return false;
            totalTxtFiles++;
            if (!ProjectCommon.TryFreeDoc(txtURI))
                return false;
            return true;
        }

        private void btnCheckInAll_Click(object sender, EventArgs e)
        {
            // Totals are reset so the report reflects only this pass.
            totalInpFiles = 0;
            totalTxtFiles = 0;
            int inpCounter = 0;
            int txtCounter = 0;
            foreach (var pi in Program.projectInps)
            {
                if (isCheckIn)
                {
                    // Documents not checked out to this user are skipped without being counted.
                    if (!ProjectCommon.IsProjectCheckedOutToMe(pi.SourcePath))
                        continue;

                    totalInpFiles++;
                    // A failed INP check-in leaves its TXT untouched.
                    if (!pi.TryCheckIn())
                        continue;

                    inpCounter++;
                    if (!CheckInMatchingTXT(pi)) continue;
                    txtCounter++;
                }
                else
                {
                    if (!ProjectCommon.IsProjectCheckedOutToMe(pi.SourcePath))
                        continue;
                    totalInpFiles++;
                    if (!pi.TryFreeDoc())
                        continue;
                    inpCounter++;
                    if (!FreeMatchingTXT(pi))
                        continue;
                    txtCounter++;
                }
            }
            ReportStatus(inpCounter, txtCounter);
            
            // The shared list is emptied whatever the outcome, including documents whose check-in
            // or free failed.
            Program.projectInps.Clear();
            Close();
        }

        /// <summary>
        /// The first count in each part is the number handled; the second counts the documents or
        /// text files checked out to the user.
        /// </summary>
        private void ReportStatus(int INPCounter, int TXTCounter)
        {

            // For example, checking in 3 of 4 INPs and 2 of 3 TXTs yields "Checked in 3 INPs of 4
            // files; Checked in 2 TXTs of 3 files; ".
            string message = "Freed " + INPCounter.ToString() + " INPs of " + totalInpFiles.ToString() + " files; ";
            if (isCheckIn) message = "Checked in " + INPCounter.ToString() + " INPs of " + totalInpFiles.ToString() + " files; ";
            if(isCheckIn)
                message = message + "Checked in " + TXTCounter.ToString() + " TXTs of " + totalTxtFiles.ToString() +" files; ";
            else
                message = message + "Freed " + TXTCounter.ToString() + " TXTs of " + totalTxtFiles.ToString() + " files; ";
            StatusMessages.Message(form.StatusLabel, StatusMessages.Type.Info, message);
        }

        private void btnCheckInSelected_Click(object sender, EventArgs e)
        {
            int inpCounter = 0;
            int txtCounter = 0;
            foreach (var item in lbxFilesCheckedOut.SelectedItems)
            {
                // Looks up the document by the displayed path; with duplicate paths Find returns
                // the first match.
                var pi = Program.projectInps.Find(x => x.SourcePath.Equals(item.ToString()));
                if (pi.IsValid)
                {
                    if (isCheckIn)
                    {
                        if (!ProjectCommon.IsProjectCheckedOutToMe(pi.SourcePath))
                            continue;

                        totalInpFiles++;
                        if (!pi.TryCheckIn())
                            continue;

                        inpCounter++;
                        if (!CheckInMatchingTXT(pi)) continue;
                        txtCounter++;
                    }
                    else
                    {
                        if (!ProjectCommon.IsProjectCheckedOutToMe(pi.SourcePath))
                            continue;

                        totalInpFiles++;
                        if (!pi.TryFreeDoc())
                            continue;
                        inpCounter++;
                        if (!FreeMatchingTXT(pi))
                            continue;
                        txtCounter++;
                    }
                    // Reached only when both the INP and its TXT succeeded, since each failure
                    // continues past it; RemoveAll drops every entry sharing the path, and entries
                    // that failed stay in the shared list.
                    Program.projectInps.RemoveAll(x => x.SourcePath.Equals(item.ToString()));
                }
            }
            ReportStatus(inpCounter, txtCounter);
            
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedOutList));
            lbxFilesCheckedOut = new System.Windows.Forms.ListBox();
            btnExitCheckOut = new System.Windows.Forms.Button();
            btnCheckInAll = new System.Windows.Forms.Button();
            btnCheckInSelected = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lbxFilesCheckedOut
            // 
            lbxFilesCheckedOut.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right));
            lbxFilesCheckedOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                              ((byte) (0)));
            lbxFilesCheckedOut.FormattingEnabled = true;
            lbxFilesCheckedOut.ItemHeight = 16;
            lbxFilesCheckedOut.Location = new System.Drawing.Point(2, 5);
            lbxFilesCheckedOut.Name = "lbxFilesCheckedOut";
            lbxFilesCheckedOut.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lbxFilesCheckedOut.Size = new System.Drawing.Size(624, 420);
            lbxFilesCheckedOut.TabIndex = 0;
            // 
            // btnExitCheckOut
            // 
            btnExitCheckOut.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnExitCheckOut.Location = new System.Drawing.Point(451, 434);
            btnExitCheckOut.Name = "btnExitCheckOut";
            btnExitCheckOut.Size = new System.Drawing.Size(175, 36);
            btnExitCheckOut.TabIndex = 1;
            btnExitCheckOut.Text = "Close";
            btnExitCheckOut.UseVisualStyleBackColor = true;
            btnExitCheckOut.Click += new System.EventHandler(btnExitCheckOut_Click);
            // 
            // btnCheckInAll
            // 
            btnCheckInAll.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCheckInAll.Location = new System.Drawing.Point(277, 434);
            btnCheckInAll.Name = "btnCheckInAll";
            btnCheckInAll.Size = new System.Drawing.Size(175, 36);
            btnCheckInAll.TabIndex = 2;
            btnCheckInAll.Text = "Check In All";
            btnCheckInAll.UseVisualStyleBackColor = true;
            btnCheckInAll.Click += new System.EventHandler(btnCheckInAll_Click);
            // 
            // btnCheckInSelected
            // 
            btnCheckInSelected.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCheckInSelected.Location = new System.Drawing.Point(103, 434);
            btnCheckInSelected.Name = "btnCheckInSelected";
            btnCheckInSelected.Size = new System.Drawing.Size(175, 36);
            btnCheckInSelected.TabIndex = 3;
            btnCheckInSelected.Text = "Check In Selected";
            btnCheckInSelected.UseVisualStyleBackColor = true;
            btnCheckInSelected.Click += new System.EventHandler(btnCheckInSelected_Click);
            // 
            // CheckedOutList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 469);
            Controls.Add(btnCheckInSelected);
            Controls.Add(btnCheckInAll);
            Controls.Add(btnExitCheckOut);
            Controls.Add(lbxFilesCheckedOut);
            Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            Name = "CheckedOutList";
            Text = "CheckedOutList";
            ResumeLayout(false);
        }

        #endregion
    }
}
