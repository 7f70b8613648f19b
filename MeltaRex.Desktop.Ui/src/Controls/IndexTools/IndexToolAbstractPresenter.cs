/*
 * Builds a stack of index lines, one per property type the session may view in a category, inside
 * a UcIndexTool view, and answers the view's requests about them. CreateIndexToolLines creates a
 * plain or relational line per type, each followed by a thin spacer panel; every later lookup,
 * navigation and save step re-reads the lines from the view's controls instead of keeping its own
 * list. The presenter also gathers relational input, keeps a menu of saved common indexes read
 * from the user profile XML, and pushes the shared _settings to all lines when a search option
 * changes. Docs must be set before AddSelectedIndexViewFoldersAsIndexes runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.CommonIndexes;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.UserProfile;
using MeltaRex.Desktop.Ui.Base;
using RowMode = MeltaRex.Domain.PropValueState.PropValueState.RowMode;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    /// <summary>
    /// Subclasses supply how lines are filled from documents, from a saved common-indexes entry or
    /// for adding; this base owns line creation, lookup, navigation and the common-indexes menu.
    /// </summary>
    public abstract class IndexToolAbstractPresenter : MeltaRexAbstractPresenter
    {
        #region Methods
        /// <summary>
        /// Only the lines created as relational lines, in control-list order; the spacer panels are
        /// skipped before the type test.
        /// </summary>
        internal List<UcIndexToolLine> RelationalIndexToolLines
        {
            get
            {
                List<UcIndexToolLine> lstIndexToolLine = new List<UcIndexToolLine>();
                foreach (Control ctrl in (View as UcIndexTool).GetControls())
                {
                    if (ctrl is Panel)
                        continue;
                    if (ctrl is Relational.UserControlRelationalIndexToolLine)
                        lstIndexToolLine.Add((ctrl as UcIndexToolLine));
                }
                return lstIndexToolLine;
            }
        }
        /// <summary>
        /// False when Docs was never set or was set to an empty list, so callers can check this
        /// before code that reads Docs[0].
        /// </summary>
        public bool HasDocs()
        {
            if (Docs == null || Docs.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Every control in the view other than a spacer Panel is taken as a line; the list keeps
        /// the view's control order, which the navigation methods rely on when they step one index
        /// back or forward.
        /// </summary>
        public List<UcIndexToolLine> GetIndexToolLines()
        {
            List<UcIndexToolLine> lstIndexToolLine = new List<UcIndexToolLine>();
            foreach(Control ctrl in (View as UcIndexTool).GetControls())
            {
                if (ctrl is Panel)
                    continue;

                lstIndexToolLine.Add((ctrl as UcIndexToolLine));
            }

            return lstIndexToolLine;
        }

        /// <summary>
        /// Sets the shared Docs list; AddSelectedIndexViewFoldersAsIndexes later reads its first
        /// entry.
        /// </summary>
        internal void SetDocmentInfoList(List<Doc> _listDocumentInfo)
        {
            Docs = _listDocumentInfo;
        }

        /// <summary>
        /// Called by MenuItemMouseUp with the CommonIndexesSettings stored in the clicked menu
        /// item's Tag.
        /// </summary>
        internal abstract void PopulateViewIndexToolinesFromCommonIndexes(CommonIndexesSettings settings);

        internal abstract void PopulateViewIndexToolines(List<MeltaRex.Domain.Docs.Entities.Doc> lstDocumentInfo, bool multiSelection, List<int> commonTypeIds, bool isReuseIndexes, bool isOverMaximumIndexesSelected);
        internal abstract void PopulateAddIndexToolines();
        internal abstract void InitalizeLines();

        /// <summary>
        /// Steps to the entry one index before the focused line. Example: focus on index 2 returns
        /// index 1; focus on index 0, or no focused line (IndexOf gives -1), leaves no entry, so
        /// focus moves to the form's save button and null is returned. FocusOnNextDownIndexToolLine
        /// then does nothing.
        /// </summary>
        internal UcIndexToolLine GetNextIndexToolLine()
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            int dowNCount = lineControls.IndexOf(GetIndexToolLineFocussed());

            if ((dowNCount - 1) >= 0)
                return lineControls[(dowNCount - 1)];
            else
            {
                Managers.FormManagement.FormManager.Set_Focus_On_BtnSave();    
                return null;
            }
        }

        /// <summary>
        /// Steps to the entry one index after the focused line. With three lines and focus on index
        /// 2, 3 is not below the count, so focus goes to the save button and null is returned. When
        /// no line has focus, IndexOf gives -1 and this returns index 0, the first entry, if any
        /// line exists.
        /// </summary>
        internal UcIndexToolLine GetLastIndexToolLine()
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            int dowNCount = lineControls.IndexOf(GetIndexToolLineFocussed());

            if ((dowNCount + 1) < lineControls.Count)
                return lineControls[(dowNCount + 1)];
            else
            {
                Managers.FormManagement.FormManager.Set_Focus_On_BtnSave();  
                return null;
            }
        }

        /// <summary>
        /// Scans from the end of the list, so if several lines report focus the one with the
        /// highest index wins; null when none has focus.
        /// </summary>
        internal UcIndexToolLine GetIndexToolLineFocussed()
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            for (int i = lineControls.Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = lineControls[i];
                if (line.HasFocus())
                    return line;
            }
            return null;
        }        


        /// <summary>
        /// Rebuilds all lines for a category from the database. Four queries with different access
        /// masks are made: View gives the lines to show, Edit decides isExpanded, Locked decides
        /// isFilterable, and Locked|Required|View decides isCopyable; each flag is a match on
        /// Type_ID between lists.
        /// </summary>
        internal void CreateIndexToolLines(PropType.EnumPropertyCategory category)
        {
            (View as UcIndexTool).ClearControls();
            BLDocumentManager docManager = new BLDocumentManager((DesktopContextBase.CurrentSession as SessionBase));
            List<PropType> lstPropTypeVisibleAndIndexable = docManager.Select_Document_Property_Type_List_FromDb(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                                                                                     PropType.Static_Type_Enum.ALL,
                                                                                                                     null,
                                                                                                                     null,
                                                                                                                     category,
                                                                                                                     false, 
                                                                                                                     null,
                                                                                                                     null);
            List<PropType> lstPropTypeIsFilterable = docManager.Select_Document_Property_Type_List_FromDb(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Locked,
                                                                                            PropType.Static_Type_Enum.ALL,
                                                                                            null,
                                                                                            null,
                                                                                            category,
                                                                                            false,
                                                                                                                     null,
                                                                                            null);
            List<PropType> lstPropType_Is_Filterable_And_Copyable_And_Visible = docManager.Select_Document_Property_Type_List_FromDb(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Locked | Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required | Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                                                            PropType.Static_Type_Enum.ALL,
                                                                                            null,
                                                                                            null,
                                                                                            category,
                                                                                            false,
                                                                                                                     null,
                                                                                            null);
            List<PropType> lstPropTypeIsList = docManager.Select_Document_Property_Type_List_FromDb(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Edit,
                                                                                            PropType.Static_Type_Enum.ALL,
                                                                                            null,
                                                                                            null,
                                                                                            category,
                                                                                            false,
                                                                                                                     null,
                                                                                            null);
            // Reversed in place, so lines and their panels enter the control list in the opposite
            // order to the query result.
            lstPropTypeVisibleAndIndexable.Reverse();
            List<Control> ctrls = new List<Control>();
            // These three flags record whether any type at all is filterable, copyable or
            // relational; they are complete only after the loop, which is why panel visibility is
            // set in a second pass.
            bool hasFilterableAdded = false;
            bool hasCopyableAdded = false;
            bool isAnyChainEnabled = false;

            foreach (PropType type in lstPropTypeVisibleAndIndexable)
            {
                // This is inverted on purpose: a type counts as "expanded" when it is not found in
                // the Edit list, and its line is read-only.
                bool isExpanded = lstPropTypeIsList.Find(t => t.Type_ID == type.Type_ID) == null;
                bool isFilterable = lstPropTypeIsFilterable.Find(t => t.Type_ID == type.Type_ID) != null;
                if (isFilterable)
                    hasFilterableAdded = true;
                bool isCopyable = lstPropType_Is_Filterable_And_Copyable_And_Visible.Find(t => t.Type_ID == type.Type_ID) != null;
                if (isCopyable)
                    hasCopyableAdded = true;
                UcIndexToolLine ucLine;

                // A line is relational only when the session enables relational property types and
                // the SQL data cache marks this type as relational; chainId.Value requires the
                // cache to return a chain id for such a type.
                if (DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled && DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.IsPropTypeIdRelational(type.Type_ID))
                {
                    int? chainId = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetChainIdByTypeId(type.Type_ID);
                    isAnyChainEnabled = true;
                    ucLine = new Relational.UserControlRelationalIndexToolLine(type, isExpanded, isFilterable, isCopyable, chainId.Value, _settings);
                }
                else
                {
                    ucLine = new UcIndexToolLine(type, isExpanded, isFilterable, isCopyable, false, _settings);
                }

                // Each line is followed by a 5-pixel Panel docked to the top as a spacer; the
                // line-reading methods skip these panels by type.
                ctrls.Add(ucLine);                
                ucLine.ParentTool = View as UcIndexTool;
                ucLine.Tag = type;
                ucLine.Dock = DockStyle.Top;
                Panel panel = new Panel();
                panel.Height = 5;
                ctrls.Add(panel);
                panel.Dock = DockStyle.Top;
            }

            // Second pass, once all types have been seen: every line receives the same three
            // totals rather than its own flags.
            foreach (Control ctrl in ctrls)
                if (ctrl is UcIndexToolLine)
                    (ctrl as UcIndexToolLine).SetVisibilityOfPanels(hasFilterableAdded, hasCopyableAdded, isAnyChainEnabled);

            (View as UcIndexTool).AddControls(ctrls.ToArray());
            (View as UcIndexTool).SetTabOrder();
        }

        /// <summary>
        /// Moves focus to the entry before the focused line and switches it to edit mode; when
        /// GetNextIndexToolLine returns null, focus has already gone to the save button and nothing
        /// else happens.
        /// </summary>
        internal void FocusOnNextDownIndexToolLine()
        {
            UcIndexToolLine upNeighbor = GetNextIndexToolLine();
            if (upNeighbor != null)
            {
                upNeighbor.SetFocus();
                upNeighbor.ChangeToEditModeWhenFocused();
            }
        }

        /// <summary>
        /// Same as the method above, but with the entry after the focused line, taken from
        /// GetLastIndexToolLine.
        /// </summary>
        internal void FocusOnNextUpIndexToolLine()
        {
            UcIndexToolLine downNeighbor = GetLastIndexToolLine();
            if (downNeighbor != null)
            {
                downNeighbor.SetFocus();
                downNeighbor.ChangeToEditModeWhenFocused();
            }
        }

        /// <summary>
        /// Reverse scan: if two lines share a Type_ID, the one with the higher index is returned;
        /// null when no line matches.
        /// </summary>
        internal UcIndexToolLine GetIndexToolLineByTypeId(int typeId)
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            for (int i = lineControls.Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = lineControls[i];
                if (line._propType.Type_ID == typeId)
                    return line;
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive match by upper-casing both sides; typeDisplayName must not be null
        /// since ToUpper is called on it. Null when no line matches.
        /// </summary>
        internal UcIndexToolLine GetIndexToolLineByTypeDisplayName(string typeDisplayName)
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            for (int i = lineControls.Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = lineControls[i];
                if (line._propType.Type_Display_Name.ToUpper() == typeDisplayName.ToUpper())
                    return line;
            }
            return null;
        }

        /// <summary>
        /// Same rule as the display-name lookup, matching Type_System_Name instead.
        /// </summary>
        internal UcIndexToolLine GetIndexToolLineByTypeSystemName(string propTypeSystemName)
        {
            List<UcIndexToolLine> lineControls = GetIndexToolLines();
            for (int i = lineControls.Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = lineControls[i];
                if (line._propType.Type_System_Name.ToUpper() == propTypeSystemName.ToUpper())
                    return line;
            }
            return null;

        }

        /// <summary>
        /// Like GetIndexToolLines, but leaves out lines whose property type has the GROUP_OWNER
        /// data type; the common-indexes label and snapshot use this list.
        /// </summary>
        public List<UcIndexToolLine> GetIndexToolLinesWithoutGroupOwner()
        {
            List<UcIndexToolLine> lstIndexToolLine = new List<UcIndexToolLine>();
            foreach (Control ctrl in (View as UcIndexTool).GetControls())
            {
                if (ctrl is Panel)
                    continue;

                if ((ctrl as UcIndexToolLine)._propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_OWNER)
                    continue;

                lstIndexToolLine.Add((ctrl as UcIndexToolLine));
            }

            return lstIndexToolLine;
        }

        /// <summary>
        /// Compares the lines on screen with the View-mask property types now in the cache. True
        /// when a cached type has no line, a line's Type_Ordering differs from the cached one, or a
        /// line's type is no longer cached. Example: cache holds types 4 and 7, lines show both,
        /// but 7's ordering went from 2 to 3, so this returns true.
        /// </summary>
        internal bool HasPropertyTypeStructureChanged(PropType.EnumPropertyCategory category)
        {
            BLDocumentManager docManager = new BLDocumentManager((DesktopContextBase.CurrentSession as SessionBase));
            List<PropType> lstPropTypeVisibleAndIndexable = docManager.SelectPropTypesFromCache(Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                                                                          PropType.Static_Type_Enum.ALL,
                                                                                          null,
                                                                                          null,
                                                                                          category,
                                                                                                false,
                                                                                          null);
            foreach (PropType ptDb in lstPropTypeVisibleAndIndexable)
            {
                bool propTypeFoundInPage = false;
                foreach (UcIndexToolLine ucLine in GetIndexToolLines())
                {
                    if (ucLine._propType.Type_ID == ptDb.Type_ID)
                    {
                        propTypeFoundInPage = true;
                        if (ucLine._propType.Type_Ordering != ptDb.Type_Ordering)
                            return true;
                    }
                }
                if (!propTypeFoundInPage)
                    return true;
            }

            // Second direction of the check: catches lines whose type left the cache, which the
            // first loop cannot see.
            foreach (UcIndexToolLine line in GetIndexToolLines())
                if (lstPropTypeVisibleAndIndexable.Find(val => val.Type_ID == line._propType.Type_ID) == null)
                    return true;

            return false;
        }

        /// <summary>
        /// Precondition: Docs holds at least one document, since only Docs[0] is read. For each
        /// line in Add mode whose type has a value in that document's
        /// PropValueAndTypeAddedFromIndexView list, that value is added and selected; other lines
        /// are left as they are.
        /// </summary>
        internal void AddSelectedIndexViewFoldersAsIndexes()
        {
            if (Docs[0].PropValueAndTypeAddedFromIndexView.Count > 0)
            {
                for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
                {
                    UcIndexToolLine line = GetIndexToolLines()[i];

                    if (line.RowMode == RowMode.Add)
                    {
                        PropValueAndType propValueAndType = Docs[0].PropValueAndTypeAddedFromIndexView.Find(val => val.Property_Type_ID == line._propType.Type_ID);
                        if (propValueAndType != null)
                            line.AddAndSelectValue(propValueAndType);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one splitter distance to every line except the one that reported it, so all
        /// lines share the same split.
        /// </summary>
        internal void SetIndexToolLineSplitterDistance(UcIndexToolLine userControlIndexToolLine, int splitterDistance)
        {
            foreach (UcIndexToolLine line in GetIndexToolLines())
            {
                if (line == userControlIndexToolLine)
                    continue;
                line.SetSplitterDistance(splitterDistance);
            }
        }


        /// <summary>
        /// Reads the first line's splitter distance as the shared value; null when the view is not
        /// visible or has no lines.
        /// </summary>
        public int? GetIndexToolLineSplitterDistance()
        {
            if ((View as UcIndexTool).IsVisible() && GetIndexToolLines() != null && GetIndexToolLines().Count > 0)
                return GetIndexToolLines()[0].GetSplitterDistance();
            else
                return null;
        }

        /// <summary>
        /// Only lines that have an add control are touched; HookEventOnTextChangedAllLines does the
        /// reverse over the same lines.
        /// </summary>
        public void UnHookEventOnTextChangedAllLines()
        {
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
                if (GetIndexToolLines()[i]._addIndexToolControl != null)
                    GetIndexToolLines()[i].UnHookOnTextChangedEvent();
        }

        public void HookEventOnTextChangedAllLines()
        {
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
                if (GetIndexToolLines()[i]._addIndexToolControl != null)
                    GetIndexToolLines()[i].HookOnTextChangedEvent();
        }

        /// <summary>
        /// Builds relational input from all relational lines with no focused type and the
        /// SAVE_PROPERTIES source, then runs a RelationshipAdder over it with the current session.
        /// </summary>
        public void SaveRelationships()
        {
            RelationalInputArgs relationalOperationData = GetRelationalOperationData(null, RelationalEventSourceEnum.SAVE_PROPERTIES);
            RelationshipAdder relationshipAdder = new RelationshipAdder(DesktopContextBase.CurrentSession as SessionBase, relationalOperationData);
            relationshipAdder.Execute();
        }

        /// <summary>
        /// Collects one RelationalInputLine per relational line, walking from the last entry to the
        /// first, so inputLines is in reverse control order. Each contributes its row mode, type
        /// and whatever value its add control holds; other lines are ignored. A null
        /// focusedPropType gives a null focused type id.
        /// </summary>
        internal RelationalInputArgs GetRelationalOperationData(PropType focusedPropType, RelationalEventSourceEnum eventSource)
        {
            List<RelationalInputLine> inputLines = new List<RelationalInputLine>();
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = GetIndexToolLines()[i];

                if (line is Relational.UserControlRelationalIndexToolLine)
                {
                    DateTime? dateTime;

                    dateTime = null;
                    // Defaults kept when the add control is neither a date picker nor a lookup
                    // combo, or holds no match: empty name, no value id, no date.
                    string propValueDisplayName = string.Empty;
                    int? valueId = null;
                    // For a date picker, the date is read from the active control and looked up as
                    // an existing value for this type; if found, its value id,
                    // Property_Type_Display_Name and stored date replace the raw date.
                    if (line._addIndexToolControl is IndexToolDateTimePicker)
                    {
                        dateTime = (line._activeToolControl as IndexToolDateTimePicker).Get_DateTime_Value();
                        PropValueAndType pValueAndType = line.GetExistingPropertyValue(line._propType.Type_ID, dateTime);
                        if (pValueAndType != null)
                        {
                            valueId = pValueAndType.Value_ID;
                            propValueDisplayName = pValueAndType.Property_Type_Display_Name;
                            dateTime = pValueAndType.Value_DateTime;
                        }
                    }
                    else if (line._addIndexToolControl is IndexToolBetaLookupComboBox)
                    {
                        // For a lookup combo, only the first selected item counts, and only when
                        // it is not null.
                        List<IoItemIndexValue> lstIoItemIndexValue = line.GetSelectedItems();
                        if (lstIoItemIndexValue.Count > 0 && lstIoItemIndexValue[0] != null)
                        {
                            valueId = lstIoItemIndexValue[0].ValueId;
                            propValueDisplayName = lstIoItemIndexValue[0].DisplayName;
                        }
                    }
                    inputLines.Add(new RelationalInputLine(line.RowMode, propValueDisplayName, valueId, line._propType, (line._propType.Type_ID), dateTime));
                }
            }
            int? focusedTypeId = null;
            if (focusedPropType != null)
                focusedTypeId = focusedPropType.Type_ID;

            return new RelationalInputArgs((DesktopContextBase.CurrentSession as SessionBase), focusedTypeId, inputLines, eventSource);
        }

        /// <summary>
        /// Picks the button image key from the view's check state, one key for checked and one for
        /// unchecked.
        /// </summary>
        protected void SetImageOnBtnIsOnlyIndexesUsedByDocuments()
        {
            if ((View as UcIndexTool).IsOnlyIndexesUsedChecked())
                (View as UcIndexTool).SetIsOnlyIndexesUsedByDocumentsImageKey("IsOnlyIndexesUsedByDocuments-Checked");
            else
            (View as UcIndexTool).SetIsOnlyIndexesUsedByDocumentsImageKey("IsOnlyIndexesUsedByDocuments-UnChecked");
        }

        /// <summary>
        /// Pushes the shared _settings object to every line after one of its options changes.
        /// </summary>
        private void UpdateIndexToolLinesSettings()
        {
            for (int i = GetIndexToolLines().Count - 1; i >= 0; i--)
                GetIndexToolLines()[i].UpdateSettings(_settings);
        }

        /// <summary>
        /// Rebuilds the common-indexes menu from the user profile: the menu is cleared first, and
        /// if the stored XML deserializes to null it stays empty. Each saved entry becomes a menu
        /// item whose Tag is the entry itself and whose drop-down context menu carries delete, up
        /// and down handlers.
        /// </summary>
        public void LoadCommonIndexes()
        {
            ClearCommonIndexesMenuItems();
            List<CommonIndexesSettings> setting = UserProfile.GetFromXml<List<CommonIndexesSettings>>(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);
            if (setting == null)
                return;

            foreach (CommonIndexesSettings s in setting)
            {
                string textValue = GetCommonIndexesSettignsTextValue(s);                

                ToolStripMenuItem mi = new ToolStripMenuItem(textValue);
                mi.Tag = s;
                
                (View as UcIndexTool).AddMouseUpEvent(mi);
                ContextMenuStrip ctx = new ContextMenuStrip();
                (View as UcIndexTool).AddDeleteClickEvent(ctx);
                (View as UcIndexTool).AddUpClickEvent(ctx);
                (View as UcIndexTool).AddDownClickEvent(ctx);
                // The context menu's Tag holds the entry's position in the deserialized list,
                // found with IndexOf.
                ctx.Tag = setting.IndexOf(s);
                mi.DropDown = ctx;
                (View as UcIndexTool).AddDropDownMenuItem(mi);
            }
        }

        /// <summary>
        /// Builds a menu label from the current lines, group owners excluded, walking from last to
        /// first and numbering from 1. With three lines, i = 2, 1, 0 gives "(1) ", "(2) ", "(3) ".
        /// The number is always written; a value follows only when the entry has one for that
        /// line's type, as a date in the session format or else its display name, plus a space.
        /// </summary>
        private string GetCommonIndexesSettignsTextValue(CommonIndexesSettings setting)
        {
            string textValue = string.Empty;
            for (int i = GetIndexToolLinesWithoutGroupOwner().Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = GetIndexToolLinesWithoutGroupOwner()[i];
                IoItemIndexValue ioItemIndexValue = setting.IoItemIndexValues.Find(val => val.PropertyTypeId == line._propType.Type_ID);

                textValue += "(" + (GetIndexToolLinesWithoutGroupOwner().Count - i) + ") ";
                if (ioItemIndexValue == null)
                    continue;

                if (ioItemIndexValue.DateTimeValue.HasValue)
                    textValue += ioItemIndexValue.DateTimeValue.Value.ToString(DesktopContextBase.CurrentSession.DateTime_Format) + " ";
                else
                    textValue += ioItemIndexValue.DisplayName + " ";
            }

            return textValue;
        }

        private void ClearCommonIndexesMenuItems()
        {
            (View as UcIndexTool).ClearCommonIndexesMenuItems();
        }

        /// <summary>
        /// Commits every line still in Add mode through ProcessControlLeave, in control order.
        /// Stops at the first line that fails and returns false, leaving later lines uncommitted;
        /// true when all succeed or none is in Add mode.
        /// </summary>
        public bool SaveUnSavedLines()
        {
            List<UcIndexToolLine> indexTools = GetIndexToolLines();
            foreach (UcIndexToolLine line in indexTools)
                if (line.RowMode == RowMode.Add)
                {
                    if (!line.ProcessControlLeave())
                        return false;
                }
            return true;
        }

        /// <summary>
        /// Removes the default entry from the saved common indexes, then reloads the menu so it
        /// reflects the change.
        /// </summary>
        public void RemoveDefault()
        {
            CommonIndexesSettings.RemoveDefault();
            LoadCommonIndexes();
        }

        /// <summary>
        /// Both search-type checks are flipped together; only the starts-with state is stored in
        /// _settings, which is then saved and pushed to every line.
        /// </summary>
        public void SearchTypeClicked()
        {
            (View as UcIndexTool).ReverseStartsWithChecked();
            (View as UcIndexTool).ReverseSearchAnywhereChecked();
            _settings.IsStartsWith = (View as UcIndexTool).GetSearchStartsWithChecked();
            _settings.UpdateSettings();
            UpdateIndexToolLinesSettings();
        }

        /// <summary>
        /// Flips the only-used-indexes check, sets the button image from the new state, stores that
        /// state, saves the settings and pushes them to every line.
        /// </summary>
        public void IsOnlyIndexesUsedByDocumentsClicked()
        {
            (View as UcIndexTool).ReverseIsOnlyIndexesUsedChecked();
            SetImageOnBtnIsOnlyIndexesUsedByDocuments();
            _settings.IsFilteredByOnlyPropertiesThatAreUsed = (View as UcIndexTool).GetIsOnlyIndexesUsedChecked();
            _settings.UpdateSettings();
            UpdateIndexToolLinesSettings();
        }

        /// <summary>
        /// Only a left-button release loads a saved entry: the view's save-common-indexes UI is
        /// closed, then the lines are filled from the CommonIndexesSettings in the item's Tag.
        /// Other buttons do nothing here.
        /// </summary>
        public void MenuItemMouseUp(object sender, MouseButtons button)
        {
            if (button == MouseButtons.Left)
            {                                
                (View as UcIndexTool).CloseSaveCommonIndexes();
                PopulateViewIndexToolinesFromCommonIndexes(((sender as ToolStripMenuItem).Tag as CommonIndexesSettings));
            }
        }

        /// <summary>
        /// Snapshots the current selections as a new common-indexes entry. Lines in Add mode are
        /// committed first; then every selected item on non-group-owner lines is kept unless it is
        /// null or has a blank display name. The entry is added to the saved settings and the menu
        /// is reloaded to show it.
        /// </summary>
        public void SaveCommonIndexes()
        {
            SaveUnSavedLines();

            List<IoItemIndexValue> lstIoItemIndexValues = new List<IoItemIndexValue>();
            for (int i = GetIndexToolLinesWithoutGroupOwner().Count - 1; i >= 0; i--)
            {
                UcIndexToolLine line = GetIndexToolLinesWithoutGroupOwner()[i];
                foreach (IoItemIndexValue ioItemIndexValue in line.GetSelectedItems())
                {
                    if (ioItemIndexValue == null)
                        continue;

                    if (string.IsNullOrWhiteSpace(ioItemIndexValue.DisplayName))
                        continue;
                    lstIoItemIndexValues.Add(ioItemIndexValue);
                }
            }

            CommonIndexesSettings setting = new CommonIndexesSettings();
            setting.IoItemIndexValues = lstIoItemIndexValues;
            setting.AddToSettings();
            LoadCommonIndexes();
        }
        #endregion Methods

        #region Private/Internal Fields
        /// <summary>
        /// Documents the tool works on; set through SetDocmentInfoList, checked by HasDocs, and
        /// only its first entry is read in this class.
        /// </summary>
        public List<Doc> Docs = null;
        internal List<int> _commonTypeIds;
        internal bool _isOverMaximumIndexesSelected;
        internal bool _multiSelection;
        /// <summary>
        /// One settings object shared by all lines: passed to each line's constructor and pushed
        /// again by UpdateIndexToolLinesSettings when an option changes.
        /// </summary>
        public IndexToolSettingsBase _settings;
        #endregion Private/Internal Fields
    }
}
