/*
 * Fills the workflow properties index tool the same way the user-defined one is filled, but for
 * workflow property types. InitalizeLines loads _settings, sets the view's search and filter
 * options, creates the workflow lines, then loads add values and common indexes;
 * PopulateViewIndexToolines sets each line's row mode and saves its arguments, which the
 * common-indexes path reuses. Unlike the user-defined presenter, there is no over-maximum branch:
 * isOverMaximumIndexesSelected is stored but changes no row mode here.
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

namespace MeltaRex.Desktop.Ui.Views.WorkflowProps
{
    public class WorkflowPropsPresenter : IndexToolAbstractPresenter
    {
        internal override void InitalizeLines()
        {
            // Built fresh on each initialisation before LoadSettings runs on it; the populate
            // methods read SplitterDistance from it.
            _settings = new IndexToolWorkflowSettings();
            _settings.LoadSettings();
           ((UcIndexTool)View).SetSearchStartsWithChecked(_settings.IsStartsWith);
            ((UcIndexTool)View).SetSearchAnywhereChecked(!_settings.IsStartsWith);
            ((UcIndexTool)View).SetIsOnlyIndexesUsedChecked(_settings.IsFilteredByOnlyPropertiesThatAreUsed);
        SetImageOnBtnIsOnlyIndexesUsedByDocuments();
            CreateIndexToolLines(PropType.EnumPropertyCategory.Workflow);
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
            // Full re-setup: settings are reloaded and the lines recreated.
            InitalizeControl();
        }

        internal override void PopulateViewIndexToolinesFromCommonIndexes(CommonIndexesSettings settings)
        {
            foreach (var doc in Docs)
            {
                var docClone = doc;
                // All workflow values are removed from each document, grouped or not, before the
                // common-index values are added.
                docClone.RemoveProperties(docClone.PropValueAndTypeWorkflow, false);
                docClone.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession, settings.IoItemIndexValues), false);
            }
            // Repeats the last populate call with the saved selection state and isReuseIndexes
            // false.
            PopulateViewIndexToolines(Docs, _multiSelection, _commonTypeIds, false, _isOverMaximumIndexesSelected);
        }

        internal override void PopulateViewIndexToolines(List<Doc> lstDocumentInfo, bool multiSelection,
            List<int> commonTypeIds, bool isReuseIndexes, bool isOverMaximumIndexesSelected)
        {
            // Saved so the common-indexes path can replay this call with the same selection.
            Docs = lstDocumentInfo;
            _multiSelection = multiSelection;
            _commonTypeIds = commonTypeIds;
            _isOverMaximumIndexesSelected = isOverMaximumIndexesSelected;
            
            //now go through views
            foreach (UcIndexToolLine line in GetIndexToolLines())
            {
               line.HasRemoveIndexBeenClicked = false;
               var type = line._propType;
               // Multi-selection where this type id is missing from commonTypeIds shows Various;
               // e.g. commonTypeIds {2} makes a type 4 line Various, while a type 2 line goes on
               // to the Docs[0] checks.
               if (!isReuseIndexes & multiSelection && !commonTypeIds.Exists(val => val == type.Type_ID))
                {
                    line.RowMode = PropValueState.PropValueState.RowMode.Various;
                    line.Load_ComboCell(null, true);
                }
                else if (Docs[0].PropValueAndTypeWorkflow == null)
                {
                    // Docs[0] decides everything below, so Docs must not be empty; no workflow
                    // list at all means Add mode.
                    line.RowMode = PropValueState.PropValueState.RowMode.Add;
                    line.Load_ComboCell(null, true);
                }
                else
                {
                    var propListValues = Docs[0].PropValueAndTypeWorkflow.FindAll(i => i.Property_Type_ID == type.Type_ID);
                    if (propListValues.Count == 0)
                    {
                        // When reusing indexes, a type the first document lacks is also flagged as
                        // removed.
                        if(isReuseIndexes) line.HasRemoveIndexBeenClicked = true;
                        line.RowMode = PropValueState.PropValueState.RowMode.Add;
                        line.Load_ComboCell(null, true);
                    }
                    else
                    {
                        // One or more values of this type on the first document put the line in
                        // View mode.
                        line.RowMode = PropValueState.PropValueState.RowMode.View;
                        line.Load_ComboCell(null, true);
                    }
                }
            }
            SetIndexToolLineSplitterDistance(null, _settings.SplitterDistance);
        }
        internal override void PopulateAddIndexToolines()
        {
            // Walks lines from last to first, reading the list again each pass; beta lookup combo
            // lines are skipped and the rest load their add values.
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
            {
                var line = GetIndexToolLines()[i];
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
            // True once panel1 holds more than one control.
            return ((UcIndexTool)View).panel1.Controls.Count > 1;
        }
    }
}
