/*
 * A document-state tool window that creates a UcWindowsExplorerView, fills itself with it, and
 * exposes that view's presenter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.WindowsExplorer
{
    public class WindowsExplorerView : MeltaRexToolWindow
    {
        private UcWindowsExplorerView _view;
        private System.ComponentModel.IContainer components = null;

        public WindowsExplorerView()
            : base(WeifenLuo.WinFormsUI.Docking.DockState.Document, null)
        {
            this.InitializeComponent();
            _view = new UcWindowsExplorerView();
            this.Controls.Add(_view);
            _view.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Returns the inner view's presenter; this is only valid after the constructor has created
        /// _view.
        /// </summary>
        public WindowsExplorerPresenter GetPresenter()
        {
            return _view.Presenter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WindowsExplorerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 420);
            this.Name = "WindowsExplorerView";
            this.TabText = "Windows Explorer";
            this.Text = "WindowsExplorerView";
            this.ResumeLayout(false);
        }
    }
}
