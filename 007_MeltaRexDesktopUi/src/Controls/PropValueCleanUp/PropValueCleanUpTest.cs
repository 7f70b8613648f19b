using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Test.ProfileManagement;
using ZendaRex.Helper;
using MeltaRex.Domain.ChangeHistory.Entities;

namespace MeltaRex.Desktop.Ui.Controls.PropValueCleanUp
{
    /// <summary>
    /// Empty class with only a default constructor.
    /// </summary>
    class PropValueCleanUpTest 
    {
        #region Public Constructors

        public PropValueCleanUpTest()
        {
        }
        #endregion Public Constructors
    }
}
