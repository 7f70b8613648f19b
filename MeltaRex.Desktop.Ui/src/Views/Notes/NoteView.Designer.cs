namespace MeltaRex.Desktop.Ui.Views.Notes
{
    partial class NoteView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucNotesView = new MeltaRex.Desktop.Ui.Views.Notes.UcNotesView();
            this.SuspendLayout();
            // 
            // ucNotesView
            // 
            this.ucNotesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNotesView.Location = new System.Drawing.Point(0, 0);
            this.ucNotesView.Name = "ucNotesView";
            this.ucNotesView.Size = new System.Drawing.Size(600, 400);
            this.ucNotesView.TabIndex = 0;
            // 
            // NoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.ucNotesView);
            this.Name = "NoteView";
            this.Text = "Notes";
            this.ResumeLayout(false);
        }

        #endregion

        private MeltaRex.Desktop.Ui.Views.Notes.UcNotesView ucNotesView;
    }
}
