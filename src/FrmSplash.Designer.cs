namespace LandaRa
{
    partial class FrmSplash : global::System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash));
            this.btnOkSplash = new System.Windows.Forms.Button();
            this.gbxSplash = new System.Windows.Forms.GroupBox();
            this.gbxSplash.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOkSplash
            // 
            this.btnOkSplash.Location = new System.Drawing.Point(113, 298);
            this.btnOkSplash.Name = "btnOkSplash";
            this.btnOkSplash.Size = new System.Drawing.Size(75, 23);
            this.btnOkSplash.TabIndex = 4;
            this.btnOkSplash.Text = "OK";
            this.btnOkSplash.UseVisualStyleBackColor = true;
            this.btnOkSplash.Click += new System.EventHandler(this.btnOkSplash_Click);
            // 
            // gbxSplash
            // 
            this.gbxSplash.Controls.Add(this.btnOkSplash);
            this.gbxSplash.Location = new System.Drawing.Point(12, 12);
            this.gbxSplash.Name = "gbxSplash";
            this.gbxSplash.Size = new System.Drawing.Size(316, 336);
            this.gbxSplash.TabIndex = 2;
            this.gbxSplash.TabStop = false;
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 360);
            this.Controls.Add(this.gbxSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSplash";
            this.gbxSplash.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private global::System.Windows.Forms.Button btnOkSplash;
        private global::System.Windows.Forms.GroupBox gbxSplash;
    }
};
