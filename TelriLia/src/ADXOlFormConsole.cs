/*
 * Shows the console view inside an Outlook form. When the form loads, it builds a console view
 * bound to a new presenter, docks the view to fill the form and adds it to the form's controls.
 * The constructor calls InitializeComponent, which sets the layout and attaches the Load handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddinExpress.OL;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.Console;
using log4net;

namespace TelriLia
{
    /// <summary>
    /// Add-in Express Outlook Item Form
    /// </summary>
    public class ADXOlFormConsole : ADXOlForm
    {
        private IContainer components = null;

        public ADXOlFormConsole()
        {
            InitializeComponent();
        }

        private void ADXOlMeltaRexSolnForm_Load(object sender, EventArgs e)
        {
            // Each Load builds a new view and presenter. Only the form's Controls collection holds
            // the view, and a WinForms control disposes its child controls when it is disposed.
            UcConsoleView consoleView = new UcConsoleView(new ConsolePresenter());
            consoleView.Visible = true;
            consoleView.Dock = DockStyle.Fill;
            if (!consoleView.IsDisposed)
                this.Controls.Add(consoleView);
        }

        #region Add-in Express automatic code
        // Required by Add-in Express - do not modify
        // the following methods/properties

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);			// Required by Add-in Express - do not remove
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ADXOlMeltaRexSolnForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Location = new Point(0, 0);
            this.Name = "ADXOlFormConsole";
            this.Text = "ADXOlFormConsole";
            this.Load += new System.EventHandler(this.ADXOlMeltaRexSolnForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
