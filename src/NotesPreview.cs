/*
 * Shows the main form's note preview lines, joined with newlines, in a rich text box scrolled to
 * the top.
 */
using System;
using System.Windows.Forms;

namespace LandaRa
{
    public partial class NotesPreview : Form
    {
        private FrmMain mainForm = null;

        public NotesPreview(FrmMain mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            // populateTextBox reads mainForm, so it must run after the field is set.
            populateTextBox();
        }

        private void populateTextBox()
        {
            String s = String.Join("\n", mainForm.noteData.notePreviewData.ToArray());

            NotesPreviewTextBox.AppendText(s);

            NotesPreviewTextBox.SelectionStart = 0;
            NotesPreviewTextBox.ScrollToCaret();
        }


    }
}
