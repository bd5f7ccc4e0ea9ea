namespace LandaRa
{
    partial class NotesPreview : global::System.Windows.Forms.Form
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
            // Contained components are disposed only on an explicit Dispose. The finalizer path,
            // where disposing is false, leaves managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so that the base Form releases its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesPreview));
            this.NotesPreviewTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // NotesPreviewTextBox
            // 
            this.NotesPreviewTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotesPreviewTextBox.Location = new System.Drawing.Point(-1, -1);
            this.NotesPreviewTextBox.Name = "NotesPreviewTextBox";
            this.NotesPreviewTextBox.Size = new System.Drawing.Size(583, 263);
            this.NotesPreviewTextBox.TabIndex = 0;
            this.NotesPreviewTextBox.Text = "";
            // 
            // NotesPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.NotesPreviewTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NotesPreview";
            this.Text = "Notes Preview";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox NotesPreviewTextBox;
    }
};
