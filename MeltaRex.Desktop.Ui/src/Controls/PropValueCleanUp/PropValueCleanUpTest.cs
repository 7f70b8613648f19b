/*
 * Holds only an empty constructor, so an instance carries no state and does nothing.
 */
using MeltaRex.Desktop.Ui.Context;
using ZendaRex.Helper;

namespace MeltaRex.Desktop.Ui.Controls.PropValueCleanUp
{
    class PropValueCleanUpTest 
    {
        #region Public Constructors

        public PropValueCleanUpTest()
        {
        }
        #endregion Public Constructors
    }
}
