using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// A window of the main dock panel. It fills itself with the user control it is given and
    /// docks where _defaultDockState says; its presenter is that control's presenter.
    /// </summary>
    public class MeltaRexDockableView : DockContent
    {
        protected DockState _defaultDockState = DockState.Document;
        protected MeltaRexUserControl _userControl;

        public MeltaRexDockableView()
        {
        }

        public MeltaRexDockableView(DockState defaultDockState, MeltaRexUserControl userControl)
        {
            _defaultDockState = defaultDockState;
            _userControl = userControl;
            if (_userControl == null) return;
            _userControl.Dock = DockStyle.Fill;
            Controls.Add(_userControl);
        }

        public virtual MeltaRexAbstractPresenter GetPresenter()
        {
            return _userControl == null ? null : _userControl.GetPresenter();
        }

        /// <summary>
        /// Whether this is the window the user works in. The dock panel finds it from the Win32
        /// focus, which it does not read under Mono, where no window is ever activated; there the
        /// window in front of its pane stands for it.
        /// </summary>
        public new bool IsActivated
        {
            get { return Win32Helper.IsRunningOnMono ? Pane != null && Pane.ActiveContent == this : base.IsActivated; }
        }

        public void ShowDockableWindow(DockPanel dockPanel)
        {
            Show(dockPanel, _defaultDockState);
        }

        public void RefreshControl()
        {
            var presenter = GetPresenter();
            if (presenter != null) presenter.RefreshControl();
        }

        public void ReInitalizeControl()
        {
            var presenter = GetPresenter();
            if (presenter != null) presenter.ReInitalizeControl();
        }
    }
}
