using MeltaRex.Desktop.Ui.Views.SavedSearches.SavedSearchTabs;

namespace MeltaRex.Desktop.Ui.Views.SavedSearches
{
    partial class UcSavedSearchView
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
            this._mySavedSearchView = new UcSelectMySavedSearchView();
            this.sharedView = new UcSelectSharedSavedSearchView();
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
            this.tabPageMy.Controls.Add(this._mySavedSearchView);
            this.tabPageMy.Name = "tabPageMy";
            this.tabPageMy.Text = "My Searches";
            // 
            // tabPageShared
            // 
            this.tabPageShared.Controls.Add(this.sharedView);
            this.tabPageShared.Name = "tabPageShared";
            this.tabPageShared.Text = "Shared Searches";
            // 
            // _mySavedSearchView
            // 
            this._mySavedSearchView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mySavedSearchView.Name = "_mySavedSearchView";
            // 
            // sharedView
            // 
            this.sharedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sharedView.Name = "sharedView";
            // 
            // UcSavedSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UcSavedSearchView";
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
        internal UcSelectMySavedSearchView _mySavedSearchView;
        private UcSelectSharedSavedSearchView sharedView;
    }
}
