using System;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// The replace tool that also asks its admin view to reload after each replace.
    /// </summary>
    public class UserControlBetaReplaceProperty : UserControlReplaceProperty
    {
        public event EventHandler RefreshParentRequest;

        protected override void OnReplaced()
        {
            if (RefreshParentRequest != null) RefreshParentRequest(this, EventArgs.Empty);
        }
    }
}
