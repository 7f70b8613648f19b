using System;
using System.Windows.Forms;

namespace TelriLia
{
    /// <summary>
    /// Base of the controls that the task panes (by ControlProgID) and the Outlook forms show: each
    /// puts one or more of the desktop views inside itself. A pane shows the control without
    /// loading it, so the views are also put in when the control first loads.
    /// </summary>
    public abstract class UserControlView : UserControl
    {
        /// <summary>
        /// Puts the views in the control; a second call does nothing.
        /// </summary>
        public void LoadDocumentView()
        {
            if (Controls.Count == 0) AddViews();
        }

        protected abstract void AddViews();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadDocumentView();
        }

        /// <summary>
        /// Shows a view window inside the control, docked as given. Views docked to a side are
        /// added after the one that fills, so they take their side first, a quarter of the width.
        /// </summary>
        protected void AddView(Form view, DockStyle dock)
        {
            view.TopLevel = false;
            view.FormBorderStyle = FormBorderStyle.None;
            view.Dock = dock;
            if (dock == DockStyle.Left || dock == DockStyle.Right) view.Width = Width / 4;
            Controls.Add(view);
            view.Show();
        }
    }
}
