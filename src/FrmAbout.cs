/*
 * Builds the About dialog in its constructor. It reads the executing assembly's description
 * attribute and passes it, with the application's product version and name, to a splash control
 * placed inside the group box beside the OK button, which closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SplashAboutScreen;

#endregion


namespace LandaRa
{
    public class FrmAbout : Form
    {
        private Button btnOkSplash;
        private GroupBox gbxAbout;

        // Required designer variable.
        private IContainer components = null;

        /// <summary>
        ///     Used to create splash/about screen.
        /// </summary>
        public FrmAbout()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            var description = "";
            var asm = Assembly.GetExecutingAssembly();
            var attrib =
                asm.GetCustomAttributes(typeof (AssemblyDescriptionAttribute), false).OfType<AssemblyDescriptionAttribute>().
                    FirstOrDefault();

            // Without a description attribute the description passed to the splash control stays
            // empty.
            if (attrib != null)
                description = attrib.Description;

            var aboutScreen = new splash("Version " + Application.ProductVersion,
                Application.ProductName, description);

            // The offsets are relative to the group box, since the control joins its Controls
            // rather than the form's.
            aboutScreen.Top = 19;
            aboutScreen.Left = 9;
            gbxAbout.Controls.Add(aboutScreen);
        }

        private void btnOkSplash_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///     Clean up any resources being used.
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
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            btnOkSplash = new System.Windows.Forms.Button();
            gbxAbout = new System.Windows.Forms.GroupBox();
            gbxAbout.SuspendLayout();
            SuspendLayout();
            // 
            // btnOkSplash
            // 
            btnOkSplash.Location = new System.Drawing.Point(113, 298);
            btnOkSplash.Name = "btnOkSplash";
            btnOkSplash.Size = new System.Drawing.Size(75, 23);
            btnOkSplash.TabIndex = 4;
            btnOkSplash.Text = "OK";
            btnOkSplash.UseVisualStyleBackColor = true;
            btnOkSplash.Click += new System.EventHandler(btnOkSplash_Click);
            // 
            // gbxAbout
            // 
            gbxAbout.Controls.Add(btnOkSplash);
            gbxAbout.Location = new System.Drawing.Point(9, 10);
            gbxAbout.Name = "gbxAbout";
            gbxAbout.Size = new System.Drawing.Size(316, 336);
            gbxAbout.TabIndex = 4;
            gbxAbout.TabStop = false;
            // 
            // FrmAbout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(334, 356);
            Controls.Add(gbxAbout);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FrmAbout";
            Text = "About Bridge Notes";
            gbxAbout.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
