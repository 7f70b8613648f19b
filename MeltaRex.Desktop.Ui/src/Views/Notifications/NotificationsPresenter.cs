/*
 * Hosts the sent and received notification grids on two tabs of UcNotificationsView, each grid
 * with its own presenter. InitalizeControl builds both grids and then subscribes to CacheChanged
 * on the notification cache. On each cache change, a new-notification display is triggered and
 * both grids reload. Deleting a row is passed to whichever grid view is active.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Bases;
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Recieved;
using MeltaRex.Desktop.Ui.Views.Notifications.Grids.Sent;

namespace MeltaRex.Desktop.Ui.Views.Notifications {
    public class NotificationsPresenter : MeltaRexAbstractPresenter {
        /// <summary>
        /// Stays null until AddRecievedView runs, so RefreshControl fails if it is called before
        /// InitalizeControl.
        /// </summary>
        private UcNotificationsGridRecievedView _ucUcNotificationsGridRecievedView;
        private UcNotificationsGridSentView _ucNotificationsGridSentView;

        public UcNotificationsView GetView() {
            return ((UcNotificationsView)View);
        }

        public override void InitalizeControl() {
            AddSentView();
            AddRecievedView();
            // The handler is attached only after both grids exist, because the handler refreshes
            // both fields.
            DesktopContextBase.CurrentSession.SqlDataCache.GetCacheNotificationStore().CacheChanged += NotificationsPresenter_CacheChanged;
        }

        void NotificationsPresenter_CacheChanged(object sender, EventArgs e) {
            // Every cache change triggers the new-notification display, whether or not it was a
            // receipt.
            Context.DesktopTimers.UiRefresher.UiRefreshQueueTimer.ShowNewNotificationReceived_OnMainThread();
            RefreshControl();
        }

        public override void RefreshControl() {
            // Each child refresh runs its own service query.
            _ucUcNotificationsGridRecievedView.GetPresenter().RefreshControl();
            _ucNotificationsGridSentView.GetPresenter().RefreshControl();
        }

        public override void ReInitalizeControl() {

        }

        private void AddRecievedView() {
            _ucUcNotificationsGridRecievedView = new UcNotificationsGridRecievedView(new NotificationsGridRecievedPresenter());
            GetView().tabPage2.Controls.Add(_ucUcNotificationsGridRecievedView);
            _ucUcNotificationsGridRecievedView.Dock = DockStyle.Fill;
            // The child presenter is initialized after its view is docked on its tab.
            _ucUcNotificationsGridRecievedView.GetPresenter().InitalizeControl();
        }

        private void AddSentView() {
            _ucNotificationsGridSentView = new UcNotificationsGridSentView(new NotificationsGridSentPresenter());
            GetView().tabPage1.Controls.Add(_ucNotificationsGridSentView);
            _ucNotificationsGridSentView.Dock = DockStyle.Fill;
            _ucNotificationsGridSentView.GetPresenter().InitalizeControl();
        }

        public void SendMessage() {
           DesktopContext.DesktopUiController.OpenDialogView(DesktopViewsEnum.MessageView);
        }

        /// <summary>
        /// Casting to the shared base lets the same call work for whichever tab is active.
        /// </summary>
        public void DeleteMessage() {
           ((NotificationsPresenterBase)GetView().GetActiveView().GetPresenter()).DeleteRow();
        }
    }
}
