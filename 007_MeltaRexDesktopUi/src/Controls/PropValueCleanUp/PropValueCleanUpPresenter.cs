using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Properties.DAL;
using MeltaRex.Domain.Properties.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Management;
using ZendaRex.Helper.Components;
using ZendaRex.Helper.DataBinding;
using ZendaRex.Helper.Logging;
using ZendaRex.Helper.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers;
using ZendaRex.Helper;
using MeltaRex.Desktop.Ui.Wizard.Run_Wizard;
using MeltaRex.Desktop.Resources;
using MeltaRex.Domain.ChangeHistory.Entities;

namespace MeltaRex.Desktop.Ui.Controls.PropValueCleanUp
{
    /// <summary>
    /// Presenter for the property value clean-up view; it has no state or behaviour.
    /// </summary>
    class PropValueCleanUpPresenter
    {
        #region Public Constructors

        public PropValueCleanUpPresenter()
        {
        }
        #endregion Public Constructors

    }
}
