/*
 * A presenter class whose only member is an empty constructor, so creating one sets up no state.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Managers;
using ZendaRex.Helper;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Controls.PropValueCleanUp
{
    class PropValueCleanUpPresenter
    {
        #region Public Constructors

        public PropValueCleanUpPresenter()
        {
        }
        #endregion Public Constructors

    }
}
