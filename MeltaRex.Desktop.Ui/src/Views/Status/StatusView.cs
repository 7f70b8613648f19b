/*
 * A dockable window, docked at the bottom by default, that stacks one UserControlStatus per
 * running operation from top to bottom in a scrolling panel. AddUserStatusControl returns the new
 * control to the caller, which later passes it to RemoveUserStatusControl. Removal may come from
 * any thread and is moved to the UI thread. Every row is kept 6 pixels narrower than the panel's
 * client area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Status
{
    /// <summary>
    /// The window that lists the running operations, one UserControlStatus a row, docked along the
    /// bottom.
    /// </summary>
    public partial class StatusView : MeltaRexDockableView
    {
        public StatusView()
        {
            InitializeComponent();
            _defaultDockState = DockState.DockBottom;
            Name = "StatusView";
            TabText = "Status";
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }

        internal UserControlStatus AddUserStatusControl(string operationName, List<Doc> list)
        {
            // A null list counts as zero items.
            return AddUserStatusControl(operationName, list == null ? 0 : list.Count);
        }

        internal UserControlStatus AddUserStatusControl(string operationName, int noOfItems)
        {
            var status = new UserControlStatus(operationName, noOfItems);
            // The same width rule as the resize handler, so new and existing rows line up: a panel
            // 400 wide gives rows 394 wide. This method does no Invoke, so it must run on the UI
            // thread.
            status.Width = flowLayoutPanelStatus.ClientSize.Width - 6;
            flowLayoutPanelStatus.Controls.Add(status);
            return status;
        }

        internal void RemoveUserStatusControl(UserControlStatus userControlStatus)
        {
            // Invoke blocks the calling thread until the UI thread has run the removal.
            if (InvokeRequired)
            {
                Invoke(new Action(() => RemoveUserStatusControl(userControlStatus)));
                return;
            }
            flowLayoutPanelStatus.Controls.Remove(userControlStatus);
            // Removing a control from Controls does not dispose it, so it is disposed here, and
            // the caller must not use it afterwards.
            userControlStatus.Dispose();
        }

        /// <summary>
        /// Cancels every running operation of the given name.
        /// </summary>
        internal void CancelUserStatusControl(string type)
        {
            // Every control whose OperationName equals type exactly is cancelled, so several can
            // match, or none. Cancelled controls stay in the panel until they are removed.
            foreach (Control control in flowLayoutPanelStatus.Controls)
            {
                var status = control as UserControlStatus;
                if (status != null && status.OperationName == type)
                    status.Cancel();
            }
        }

        private void flowLayoutPanelStatus_Resize(object sender, EventArgs e)
        {
            foreach (Control control in flowLayoutPanelStatus.Controls)
                control.Width = flowLayoutPanelStatus.ClientSize.Width - 6;
        }
    }
}
