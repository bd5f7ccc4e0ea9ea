/*
 * Shows a fixed-border dialog holding one picture box that fills the client area;
 * InitializeComponent loads its image and the window icon from the form's resources, and the form
 * has no other behaviour beyond disposing its designer container.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LandaRa
{
    public class frmSymbolsEnglish : Form
    {
        private PictureBox pbxSymbolsEnglish;

        // Required designer variable.
        private IContainer components = null;

        public frmSymbolsEnglish()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from finalization.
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
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSymbolsEnglish));
            pbxSymbolsEnglish = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pbxSymbolsEnglish)).BeginInit();
            SuspendLayout();
            // 
            // pbxSymbolsEnglish
            // 
            pbxSymbolsEnglish.Dock = System.Windows.Forms.DockStyle.Fill;
            pbxSymbolsEnglish.Image = ((System.Drawing.Image)(resources.GetObject("pbxSymbolsEnglish.Image")));
            pbxSymbolsEnglish.Location = new System.Drawing.Point(0, 0);
            pbxSymbolsEnglish.Name = "pbxSymbolsEnglish";
            pbxSymbolsEnglish.Size = new System.Drawing.Size(609, 201);
            pbxSymbolsEnglish.TabIndex = 0;
            pbxSymbolsEnglish.TabStop = false;
            // 
            // frmSymbolsEnglish
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(609, 201);
            Controls.Add(pbxSymbolsEnglish);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frmSymbolsEnglish";
            Text = "Engineering Symbols - English";
            ((System.ComponentModel.ISupportInitialize)(pbxSymbolsEnglish)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
