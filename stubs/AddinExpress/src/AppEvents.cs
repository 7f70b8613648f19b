// Stand-in for Add-in Express's application-event components of Outlook, Word and Excel: the events
// that the add-in handles. The host programs can't run here, so whoever stands in for the host raises them.
using System;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public delegate void ADXOlItemSend_EventHandler(object sender, ADXOlItemSendEventArgs e);

    public delegate void ADXOlNewMailEx_EventHandler(object sender, string entryIDCollection);

    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);

    public delegate void ADXHostWindow_EventHandler(object sender, object hostObj, object window);

    public class ADXOlItemSendEventArgs : EventArgs
    {
        public ADXOlItemSendEventArgs(object item)
        {
            Item = item;
        }

        /// <summary>
        /// The item being sent.
        /// </summary>
        public object Item { get; private set; }

        /// <summary>
        /// Set by a handler to stop the send.
        /// </summary>
        public bool Cancel { get; set; }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXOlItemSend_EventHandler ItemSend;

        public event EventHandler NewMail;

        public event ADXOlNewMailEx_EventHandler NewMailEx;

        public event ADXOlExplorer_EventHandler ExplorerSelectionChange;

        /// <summary>
        /// The host's part when the user selects an item in the explorer.
        /// </summary>
        public void RaiseExplorerSelectionChange(object explorer)
        {
            ExplorerSelectionChange?.Invoke(this, explorer);
        }
    }

    public class ADXWordAppEvents : Component
    {
        public ADXWordAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXHostWindow_EventHandler WindowActivate;
    }

    public class ADXExcelAppEvents : Component
    {
        public ADXExcelAppEvents(IContainer container)
        {
            container.Add(this);
        }
    }
}
