using MeltaRex.Desktop.Ui.Views.SavedViews.SavedViewTabs;

namespace MeltaRex.Desktop.Ui.Views.SavedViews
{
    partial class UcSavedViewsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageMy = new System.Windows.Forms.TabPage();
            this.tabPageShared = new System.Windows.Forms.TabPage();
            this._mySavedViewView = new UcSelectMySavedViewsView();
            this.sharedView = new UcSelectSharedSavedViewsView();
            this.tabControl1.SuspendLayout();
            this.tabPageMy.SuspendLayout();
            this.tabPageShared.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageMy);
            this.tabControl1.Controls.Add(this.tabPageShared);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(700, 450);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageMy
            // 
            this.tabPageMy.Controls.Add(this._mySavedViewView);
            this.tabPageMy.Name = "tabPageMy";
            this.tabPageMy.Text = "My Views";
            // 
            // tabPageShared
            // 
            this.tabPageShared.Controls.Add(this.sharedView);
            this.tabPageShared.Name = "tabPageShared";
            this.tabPageShared.Text = "Shared Views";
            // 
            // _mySavedViewView
            // 
            this._mySavedViewView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mySavedViewView.Name = "_mySavedViewView";
            // 
            // sharedView
            // 
            this.sharedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedView.Name = "sharedView";
            // 
            // UcSavedViewsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UcSavedViewsView";
            this.Size = new System.Drawing.Size(700, 450);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMy.ResumeLayout(false);
            this.tabPageShared.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageMy;
        private System.Windows.Forms.TabPage tabPageShared;
        internal UcSelectMySavedViewsView _mySavedViewView;
        private UcSelectSharedSavedViewsView sharedView;
    }
}
