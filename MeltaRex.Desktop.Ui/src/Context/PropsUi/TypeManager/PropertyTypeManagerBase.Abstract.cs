using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager
{
    /// <summary>
    /// The part of the property panel that differs by the window whose documents it shows: each
    /// manager fills the grid and answers the panel's buttons in its own way.
    /// </summary>
    public abstract partial class PropertyTypeManagerBase
    {
        public abstract void FillPropertyGridByDocInfoList(List<Doc> docs, bool reuseIndexes, MeltaRexAbstractPresenter sender, bool isClearIndexes, int docCount);

        public abstract void BtnSaveClick(bool isAutoSave, int? nodeIdToAddTo);

        public virtual void UpdateButtons()
        {
        }

        internal abstract void RefreshView();

        internal abstract void BtnCheckInCheckOutClick();

        internal abstract void BtnDeleteFileClick();

        internal abstract void BtnHistoryClick();

        internal abstract void BtnNextClick();

        internal abstract void BtnPreviousClick();

        internal abstract void BtnSaveFileOutClick();

        internal abstract void BtnSecurityClick();
    }
}
