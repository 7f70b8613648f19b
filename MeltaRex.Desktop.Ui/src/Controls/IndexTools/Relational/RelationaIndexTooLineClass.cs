/*
 * Keeps the linked fields of a relational chain in step with the line the user is typing in. On a
 * text change it gathers each chain line's current value, runs a best-match resolver, and fills
 * the other lines from the chosen matched group. The resolved groups and a current index are
 * stored, so next and previous calls can cycle through the groups, wrapping at either end, and
 * resolve again when none were found. Chain lines come from the parent tool's presenter, filtered
 * to the property types that the session cache reports as being in the same chain as this line's
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Relational;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.Relational
{
    class RelationaIndexTooLineClass
    {
        UserControlRelationalIndexToolLine _userControlRelationalIndexToolLine = null;
        int _chainId = -1;
        /// <summary>
        /// Position in _currentBestMatchedGroups.MatchedGroupIds of the group on display; it stays
        /// null until the first resolve.
        /// </summary>
        int? _currentBestMatchedGroupIndex = null;
        /// <summary>
        /// Starts empty, so paging before any text change triggers a resolve instead of indexing
        /// into nothing.
        /// </summary>
        RelationalBestMatchedGroups _currentBestMatchedGroups = new RelationalBestMatchedGroups();
        static bool _autoPopIsRunning = false;

        internal RelationaIndexTooLineClass(UserControlRelationalIndexToolLine userControlRelationalIndexToolLine, int chainId)
        {
            _userControlRelationalIndexToolLine = userControlRelationalIndexToolLine;
            _chainId = chainId;
        }

        internal int GetChainId()
        {
            return _chainId;
        }

        public void DoTextChangedEvent()
        {
            GetBestMatched();
        }

        void GetBestMatched()
        {
            PropType focusedPropType = _userControlRelationalIndexToolLine._propType;
            ShowBestMatchedRelations();
        }

        /// <summary>
        /// Resolves with TEXT_CHANGED as the event source and replaces the stored groups. It then
        /// resets to index 0, which ShowRelationalGroup fills from FirstMatchedValues without an
        /// extra server call.
        /// </summary>
        void ShowBestMatchedRelations()
        {
            RelationalInputArgs operationData = GetRelationalOperationData(_userControlRelationalIndexToolLine._propType, RelationalEventSourceEnum.TEXT_CHANGED);
            RelationalBestMatchedResolver resolver = new RelationalBestMatchedResolver(operationData);
            resolver.Execute();

            RelationalBestMatchedGroups result = resolver.Result;

            _currentBestMatchedGroups = result;
            _currentBestMatchedGroupIndex = 0;

            ShowRelationalGroup(_currentBestMatchedGroupIndex);
        }

        internal void ShowNextBestMatchedRelationalGroup()
        {
            // An empty result has nothing to page through, so it resolves again instead of
            // stepping the index.
            if (_currentBestMatchedGroups.MatchedGroupIds.Count == 0)
            {
                GetBestMatched();
                return;
            }

            // For example, with 3 groups at index 2, this gives 3, which the check below wraps
            // back to 0.
            if (_currentBestMatchedGroupIndex.HasValue)
                _currentBestMatchedGroupIndex = _currentBestMatchedGroupIndex + 1;
            else
                _currentBestMatchedGroupIndex = 0;

            if (_currentBestMatchedGroupIndex >= _currentBestMatchedGroups.MatchedGroupIds.Count)
                _currentBestMatchedGroupIndex = 0;
            ShowRelationalGroup(_currentBestMatchedGroupIndex);
        }

        internal void ShowPreviousBestMatchedRelationalGroup()
        {
            if (_currentBestMatchedGroups.MatchedGroupIds.Count == 0)
            {
                GetBestMatched();
                return;
            }
            // From index 0 this gives -1, which wraps to Count - 1, for example 2 when there are
            // three groups.
            _currentBestMatchedGroupIndex = _currentBestMatchedGroupIndex - 1;

            if (_currentBestMatchedGroupIndex < 0)
                _currentBestMatchedGroupIndex = _currentBestMatchedGroups.MatchedGroupIds.Count - 1;
            ShowRelationalGroup(_currentBestMatchedGroupIndex);
        }

        void ShowRelationalGroup(int? index)
        {
            // Index 0 (or null) reuses the values returned with the resolve. Any higher index
            // fetches that group's values from the server by its group id.
            List<IoItemIndexValue> matchedValues = _currentBestMatchedGroups.FirstMatchedValues;
            if (index > 0)
            {
                int groupId = _currentBestMatchedGroups.MatchedGroupIds[index.Value];
                GetRelationalValuesByGroupIdApiCall api = new GetRelationalValuesByGroupIdApiCall(DesktopContextBase.CurrentSession, groupId);
                api.Execute();

                matchedValues = api.Result;
            }

            // The chain list is rebuilt from the cache and presenter on every access, including
            // each loop pass.
            for (int i = GetRelationalPropertyLinesInChainByControl(_userControlRelationalIndexToolLine).Count - 1; i >= 0; i--)
            {
                var line = GetRelationalPropertyLinesInChainByControl(_userControlRelationalIndexToolLine)[i];
                PropType propType = line._propType;

                IoItemIndexValue itemValue = matchedValues.Find(val => val.PropertyTypeId == propType.Type_ID);
                // Lines in Add mode and the line being typed in keep the user's input; only the
                // other existing lines are overwritten.
                if (line.RowMode == PropValueState.RowMode.Add)
                    continue;
                if (line == _userControlRelationalIndexToolLine)
                    continue;
                // When the group has no value for this type, the line is cleared so an earlier
                // group's value doesn't linger.
                if (itemValue == null)
                {
                    line._addIndexToolControl.ClearItems();
                    continue;
                }
                // TEXT types receive the display name and BIT types select the matching item;
                // lines of any other data type are left as they are.
                if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
                    line._addIndexToolControl.SetText(itemValue.DisplayName);
                else if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.BIT)
                    line._activeToolControl.Set_Selected_Item(itemValue);
            }
        }

        /// <summary>
        /// Builds one RelationalInputLine for each relational chain line, working from the last
        /// line to the first. Only lines in Add mode or of the focused type carry values; the rest
        /// are sent with an empty name and a null id and date.
        /// </summary>
        internal RelationalInputArgs GetRelationalOperationData(PropType focusedPropType, RelationalEventSourceEnum eventSource)
        {
            List<RelationalInputLine> inputLines = new List<RelationalInputLine>();
             
            // Get entire chain data from result lines
            for (int i = GetRelationalPropertyLinesInChainByControl(_userControlRelationalIndexToolLine).Count - 1; i >= 0; i--)
            {
                var line = GetRelationalPropertyLinesInChainByControl(_userControlRelationalIndexToolLine)[i];
                if (!(line is UserControlRelationalIndexToolLine))
                    continue;
                DateTime? dateTimeValue = null;
                String displayName = String.Empty;
                int? itemId = null;
                if (line.RowMode == PropValueState.RowMode.Add || line._propType == focusedPropType)
                {
                    // For a date picker, the picked date is matched against existing property
                    // values. On a match, that value's id, name and stored date replace the raw
                    // date.
                    if (line._addIndexToolControl is IndexToolDateTimePicker)
                    {
                        dateTimeValue = ((IndexToolDateTimePicker)line._activeToolControl).Get_DateTime_Value();
                        PropValueAndType existingPropValue = line.GetExistingPropertyValue(line._propType.Type_ID, dateTimeValue);
                        if (existingPropValue != null)
                        {
                            itemId = existingPropValue.Value_ID;
                            displayName = existingPropValue.Property_Type_Display_Name;
                            dateTimeValue = existingPropValue.Value_DateTime;
                        }
                    }
                    else if (line._addIndexToolControl is IndexToolBetaLookupComboBox)
                    {
                        // For a lookup combo, the current text is matched against cached values;
                        // with no match, the id stays null and the name stays empty.
                        IoItemIndexValue existingItem = line._activeToolControl.GetCacheIndexValueByText();
                        if (existingItem != null)
                        {
                            itemId = existingItem.ValueId;
                            displayName = existingItem.DisplayName;
                        }
                    }
                }
                inputLines.Add(new RelationalInputLine(line.RowMode, displayName, itemId, line._propType, line._propType.Type_ID, dateTimeValue));
            }

            // A null focused type is passed on as a null property type id.
            int? propTypeId = null;
            if (focusedPropType != null)
                propTypeId = (int)focusedPropType.Type_ID;
            return new RelationalInputArgs(DesktopContextBase.CurrentSession, propTypeId, inputLines, eventSource);
        }

        List<UcIndexToolLine> GetRelationalPropertyLinesInChainByControl(UserControlRelationalIndexToolLine line)
        {
            // Returns the presenter's lines, in presenter order, whose property type appears in
            // the cached chain for the given line's type.
            List<PropType> propTypes = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetRelationalPropTypesInChainByPropTypeId(line._propType.Type_ID);
            return _userControlRelationalIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines().FindAll(val =>
                                        propTypes.Exists(val2 =>
                                            val2.Type_ID == val._propType.Type_ID));
        }
    }
}
