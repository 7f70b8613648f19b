using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// A user control driven by a presenter: the presenter is handed in, pointed back at this
    /// control, and initialised when the control is first loaded.
    /// </summary>
    public class MeltaRexUserControl : UserControl
    {
        protected MeltaRexAbstractPresenter _presenter;

        public MeltaRexUserControl()
        {
        }

        public MeltaRexUserControl(MeltaRexAbstractPresenter presenter)
        {
            _presenter = presenter;
            if (_presenter != null)
                _presenter.View = this;
        }

        public MeltaRexAbstractPresenter GetPresenter()
        {
            return _presenter;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_presenter != null && !DesignMode)
                _presenter.InitalizeControl();
        }
    }
}
