using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SharedTakeUp
{
    /// <summary>
    /// Shared TakeUp presenter
    /// </summary>
    abstract class SharedTakeUpPresenter : MeltaRexAbstractPresenter
    {
        /// <summary>
        /// Move Row Down
        /// </summary>
        /// <param name="dataGridSavedSearch">Saved search data gridview</param>
        internal abstract void MoveRowDown(MyDataGridView dataGridSavedSearch);
        /// <summary>
        /// Delete the row
        /// </summary>
        /// <param name="grid">Mysearch and myHighlight grids</param>
        internal abstract void DeleteRow(MyDataGridView grid);
        /// <summary>
        /// Move Row Up
        /// </summary>
        /// <param name="dataGridSavedSearch">Saved search data gridview</param>
        internal abstract void MoveRowUp(MyDataGridView dataGridSavedSearch);
        /// <summary>
        /// Rename Saved search
        /// </summary>
        /// <param name="dataGridSavedSearch">Saved serach gridview</param>
        /// <param name="e">current index</param>
        internal abstract void SaveRowChanges(MyDataGridView dataGridSavedSearch, DataGridViewCellEventArgs e);       
        /// <summary>
        /// Open Corresponding caseview or search
        /// </summary>
        /// <param name="dataGridSavedSearch">Saved search gridview</param>
        internal abstract void OpenRow(MyDataGridView dataGridSavedSearch);
        /// <summary>
        /// Initalize control
        /// </summary>
        public override void InitalizeControl()
        {
        }
        /// <summary>
        /// Unimplemented method
        /// </summary>
        public override void RefreshControl()
        {
            // Every call throws NotImplementedException, so code holding this presenter through
            // the base type must not call RefreshControl. A subclass that needs a refresh has to
            // override it without calling base, or the exception still reaches the caller.
            throw new NotImplementedException();
        }
        /// <summary>
        /// Unimplemented method
        /// </summary>
        public override void ReInitalizeControl()
        {
            // Re-setup always throws here, unlike InitalizeControl, which does nothing. A subclass
            // that supports a second setup must override this without calling base.
            throw new NotImplementedException();
        }
        /// <summary>
        /// Hide the ToolBar Controls first when load
        /// </summary>
        internal void HideMySearchToolBarControls()
        {
            ((UcSharedTakeupView)View).HideToolBarControls();
        }
    }
}
