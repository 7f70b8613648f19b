/*
 * Fills the user-defined properties index tool from the selected documents. InitalizeLines loads
 * saved settings into _settings, mirrors them on the view's search and filter options, creates one
 * line per user-defined property type, then loads add values and common indexes.
 * PopulateViewIndexToolines gives each line a row mode and stores its arguments in shared fields,
 * which PopulateViewIndexToolinesFromCommonIndexes replays after swapping in common-index values.
 * _settings is only set by InitalizeLines, so the populate methods, which read its
 * SplitterDistance, need it to have run first.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Controls.CommonIndexes;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Relational;
using PropValueState = MeltaRex.Domain.PropValueState;

namespace MeltaRex.Desktop.Ui.Views.UserDefinedProps
{
    public class UserDefinedPropsPresenter : IndexToolAbstractPresenter
    {
        internal override void InitalizeLines()
        {
            // A fresh defaults object is built on every initialisation and LoadSettings is then
            // called on it, so the previous _settings object is discarded.
            _settings = new IndexToolUserDefinedSettings();
            _settings.LoadSettings();
           ((UcIndexTool)View).SetSearchStartsWithChecked(_settings.IsStartsWith);
            ((UcIndexTool)View).SetSearchAnywhereChecked(!_settings.IsStartsWith);
            ((UcIndexTool)View).SetIsOnlyIndexesUsedChecked(_settings.IsFilteredByOnlyPropertiesThatAreUsed);
            SetImageOnBtnIsOnlyIndexesUsedByDocuments();
            // Lines are created for the user-defined category, as the workflow screen does for its own.
            CreateIndexToolLines(PropType.EnumPropertyCategory.UserDefined);
            PopulateAddIndexToolines();
            LoadCommonIndexes();
        }

        public override void InitalizeControl()
        {
            InitalizeLines();
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
            // Re-initialising repeats the whole setup: settings are loaded again and the lines
            // created again.
            InitalizeControl();
        }

        internal override void PopulateViewIndexToolinesFromCommonIndexes(CommonIndexesSettings settings)
        {
            foreach (var doc in Docs)
            {
                var docClone = doc;
                // Only user-defined values without a group owner are dropped before the
                // common-index values are added, so grouped user-defined values stay on each
                // document.
                docClone.RemoveProperties(docClone.PropValueAndTypeUserDefinedWithoutGroupOwner, false);
                docClone.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession, settings.IoItemIndexValues), false);
            }
            // Replays the last populate call with the stored selection state, forcing
            // isReuseIndexes to false.
            PopulateViewIndexToolines(Docs, _multiSelection, _commonTypeIds, false, _isOverMaximumIndexesSelected);
        }

        internal override void PopulateViewIndexToolines(List<Doc> lstDocumentInfo, bool multiSelection,
            List<int> commonTypeIds, bool isReuseIndexes, bool isOverMaximumIndexesSelected)
        {
            // Kept in fields so PopulateViewIndexToolinesFromCommonIndexes can repeat this call
            // later with the same selection.
            Docs = lstDocumentInfo;
            _multiSelection = multiSelection;
            _commonTypeIds = commonTypeIds;
            _isOverMaximumIndexesSelected = isOverMaximumIndexesSelected;
            //now go through views
            foreach (UcIndexToolLine line in GetIndexToolLines())
            {
                line.HasRemoveIndexBeenClicked = false;
                var type = line._propType;
                // When too many indexes are selected and indexes are not being reused, every line
                // shows Various regardless of its values.
                if (!isReuseIndexes && _isOverMaximumIndexesSelected)
                {
                    line.RowMode = PropValueState.PropValueState.RowMode.Various;
                    line.Load_ComboCell(null, true);
                }
                else if (!isReuseIndexes & multiSelection && !commonTypeIds.Exists(val => val == type.Type_ID))
                {
                    // Several docs are selected and this line's type id is not in commonTypeIds:
                    // for example with commonTypeIds {3, 7}, a type 5 line shows Various while a
                    // type 7 line goes on to the first-document checks.
                    line.RowMode = PropValueState.PropValueState.RowMode.Various;
                    line.Load_ComboCell(null, true);
                }
                else if (Docs[0].PropValueAndTypeUserDefined == null)
                {
                    // From here on only Docs[0] is consulted, so Docs must hold at least one
                    // document; with no user-defined list at all the line opens in Add mode.
                    line.RowMode = PropValueState.PropValueState.RowMode.Add;
                    line.Load_ComboCell(null, true);
                }
                else
                {
                    var propListValues = Docs[0].PropValueAndTypeUserDefined.FindAll(i => i.Property_Type_ID == type.Type_ID);
                    if (propListValues.Count == 0)
                    {
                        // With reuse, a type the first document lacks is flagged as removed as
                        // well as shown in Add mode.
                        if(isReuseIndexes) line.HasRemoveIndexBeenClicked = true;
                        line.RowMode = PropValueState.PropValueState.RowMode.Add;
                        line.Load_ComboCell(null, true);
                    }
                    else
                    {
                        // Any value of this type on the first document puts the line in View mode,
                        // whatever the count.
                        line.RowMode = PropValueState.PropValueState.RowMode.View;
                        line.Load_ComboCell(null, true);
                    }
                }
            }
            // Applies the saved splitter distance once all row modes are set.
            SetIndexToolLineSplitterDistance(null, _settings.SplitterDistance);
        }
        internal override void PopulateAddIndexToolines()
        {
            // Walks the lines from last to first, fetching the list anew on each pass.
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
            {
                var line = GetIndexToolLines()[i];
                // Beta lookup combo lines are left untouched; every other line gets its add values
                // loaded.
                if (line.IsBetaLookupComboBox())
                {
                }
                else
                {
                    line.LoadAddCellValues();
                }
            }
            SetIndexToolLineSplitterDistance(null, _settings.SplitterDistance);
        }

        public bool IsPropsLoaded()
        {
            // Reports loaded once panel1 holds more than one control.
            return ((UcIndexTool)View).panel1.Controls.Count > 1;
        }
    }
}
