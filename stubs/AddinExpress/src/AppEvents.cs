// Stand-in for Add-in Express's application-event components of Outlook, Word and Excel. The host
// programs can't run here, so the Raise… methods are the host's part: they raise the events that the
// application would.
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
        /// An item is about to be sent; gives false when a handler cancelled the send.
        /// </summary>
        public bool RaiseItemSend(object item)
        {
            var e = new ADXOlItemSendEventArgs(item);
            ItemSend?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// New items arrived in the inbox; entryIDCollection holds their entry ids, comma separated.
        /// </summary>
        public void RaiseNewMail(string entryIDCollection)
        {
            NewMail?.Invoke(this, EventArgs.Empty);
            NewMailEx?.Invoke(this, entryIDCollection);
        }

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

        public void RaiseWindowActivate(object document, object window)
        {
            WindowActivate?.Invoke(this, document, window);
        }
    }

    public class ADXExcelAppEvents : Component
    {
        public ADXExcelAppEvents(IContainer container)
        {
            container.Add(this);
        }
    }
}
