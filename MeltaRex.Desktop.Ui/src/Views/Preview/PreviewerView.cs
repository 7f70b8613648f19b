/*
 * A document-state docking window titled "Preview" that hands a new UcPreviewerView to its base
 * class and applies the current theme. The name and caption are set after InitializeComponent, so
 * they replace the "PreviewerView" caption that the designer method assigns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    public class PreviewerView : MeltaRexDockableView
    {
        private UcPreviewerView _view;
        private System.ComponentModel.IContainer components = null;

        public PreviewerView() : base(WeifenLuo.WinFormsUI.Docking.DockState.Document,new UcPreviewerView())
        {
            this.InitializeComponent();

            // Theming runs after InitializeComponent so that it sees the designer's settings and
            // is not undone by them.
            ThemeState.ThemeSettings.SetThemeForForm(this);

           this.Controls.Add(_view);

           this.Load += new System.EventHandler(PreviewerView_Load);

           this.Name = "PreviewerView";
           this.Text = "Preview";
        }

        /// <summary>
        /// The handler is empty; the preview view loads itself through its own Load event.
        /// </summary>
        private void PreviewerView_Load(object sender, EventArgs e)
        {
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PreviewerView";
        }
    }
}
