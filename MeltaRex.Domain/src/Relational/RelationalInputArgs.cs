/*
 * Collects the lines of a relational property entry, each tied to a property type, together with
 * the focused type and the event source. It answers queries over those lines: the focused value;
 * the other values in the focused chain as ids, text or exact-match search criteria; comma-joined
 * id lists; and items filtered by chain. Three constructors build the lines from input lines,
 * PropValueAndType values or IoItemIndexValue items. Chain membership comes from the session's
 * SqlDataCache, and every query builds new IoItemIndexValue objects from the lines, so results
 * reflect the lines' current state.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Relational
{
    public class RelationalInputArgs
    {

        /// <summary>
        /// Every focused lookup matches lines by this type id.
        /// </summary>
        private readonly int? _focusedPropTypeId;

        /// <summary>
        /// Starts empty for the constructors that append to it. The first constructor replaces it
        /// with the caller's list, which is then shared rather than copied.
        /// </summary>
        private readonly List<RelationalInputLine> _allRelationalLines = new ZendaRex.Helper.List.ZendaRexList<RelationalInputLine>();
        private readonly RelationalEventSourceEnum _source;
        private SessionBase _session;

        /// <summary>
        /// Without a focused id, the first line's type becomes focused. With no lines it stays
        /// null, and any call that reads _focusedPropTypeId.Value then throws.
        /// </summary>
        public RelationalInputArgs(SessionBase session,
           int? focusedPropTypeId,
           List<RelationalInputLine> allRelationalLines,
           RelationalEventSourceEnum source
           )
        {
            _session = session;
            _focusedPropTypeId = focusedPropTypeId;
            _allRelationalLines = allRelationalLines;
            _source = source;
            if (!focusedPropTypeId.HasValue)
                if (allRelationalLines.Count > 0)
                    _focusedPropTypeId = allRelationalLines[0]._propertyTypeId;
        }

        /// <summary>
        /// Adds a line per value unless a line with the same type id and the same text, compared
        /// case-insensitively through ToUpper, already exists. Duplicates in relationalValueList
        /// therefore collapse to the first occurrence.
        /// </summary>
        public RelationalInputArgs(SessionBase session,
            int ? focusedPropTypeId,
            List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> relationalValueList,
            RelationalEventSourceEnum source)
        {
            _session = session;
            _focusedPropTypeId = focusedPropTypeId;
            _source = source;
            foreach (MeltaRex.Domain.PropValues.Entities.PropValueAndType propValue in relationalValueList)
                if (!_allRelationalLines.Exists(val=>val._propType.Type_ID == propValue.Property_Type_ID && val._text.ToUpper() == propValue.Value_Display_Name.ToUpper()))
                _allRelationalLines.Add(new RelationalInputLine(session, PropValueState.PropValueState.RowMode.Add, propValue));

        }

        /// <summary>
        /// Each item becomes an Add-mode line, with no duplicate check. An item without a
        /// PropertyTypeId throws on .Value.
        /// </summary>
        public RelationalInputArgs(SessionBase session, int? focusedPropTypeId, List<IoItemIndexValue> valueList, RelationalEventSourceEnum source)
        {
            _session = session;
            _focusedPropTypeId = focusedPropTypeId;
            foreach (IoItemIndexValue value in valueList)
                _allRelationalLines.Add(new RelationalInputLine(PropValueState.PropValueState.RowMode.Add,
                    value.DisplayName, value.ValueId, null, value.PropertyTypeId.Value, null));
            _source = source;
        }

        /// <summary>
        /// Gets all the values in the chain that are not the focused property type
        /// </summary>
        private List<IoItemIndexValue> GetNonFocusedValuesInChain()
        {

            // Requires a focused type id. Only lines whose type is in the focused type's chain are
            // kept, and the focused line is skipped. For example, lines for types 4, 5 and 9, with
            // 4 focused and 9 outside the chain, yield only the type-5 value.
            List<MeltaRex.Domain.PropTypes.PropType> propTypesInRelationalChain = _session.SqlDataCache.GetRelationalPropTypesInChainByPropTypeId(_focusedPropTypeId.Value);
            var result = new List<IoItemIndexValue>();
            foreach (RelationalInputLine line in _allRelationalLines.FindAll(
                val => propTypesInRelationalChain.Exists(
                    val2 => val._propertyTypeId == val2.Type_ID)))
            {
                if (line._propertyTypeId == _focusedPropTypeId)
                    continue;//Skip the textbox that is focused on, we are only interested in the others in the Chain
                result.Add(new IoItemIndexValue(line));
            }
            return result;

        }

        /// <summary>
        /// Produces one id per line in list order, so a repeated type appears more than once.
        /// </summary>
        private List<int> GetAllPropTypeIdsInRelationship()
        {
            var result = new List<int>();
            foreach (var line in _allRelationalLines)
                result.Add(line._propertyTypeId);
            return result;
        }
        /// <summary>
        /// Gets all (Including the Focused Value) ValueIDs
        /// </summary>
        public List<int> GetAllValueIds()
        {

            // The focused id is included only when it is positive. The non-focused ids that follow
            // come only from lines with non-blank text. GetFocusedValue builds a new object on
            // each of its calls here.
            List<int> result = new ZendaRex.Helper.List.ZendaRexList<int>();
            if (this.GetFocusedValue() != null
                && this.GetFocusedValue().ValueId > 0)
                result.Add(this.GetFocusedValue().ValueId);
            result.AddRange(this.GetNonFocusedValuesAsValueIds());

            return result;
        }
        /// <summary>
        /// Gets all (Including the Focused Value) ValueIDs
        /// </summary>
        public List<string> GetAllValueIdsAsText()
        {

            // Unlike GetAllValueIds, the focused id is added even when it is 0.
            List<string> result = new ZendaRex.Helper.List.ZendaRexList<string>();
            if (this.GetFocusedValue() != null)
                result.Add(this.GetFocusedValue().ValueId.ToString());
            result.AddRange(this.GetNonFocusedValuesAsValueIdsAndText());

            return result;
        }

        /// <summary>
        /// Returns a new item built from the first line whose type matches the focus, or null when
        /// no line matches.
        /// </summary>
        public IoItemIndexValue GetFocusedValue()
        {
            var x = this._allRelationalLines.Find(val => val._propertyTypeId == _focusedPropTypeId);
            if (x == null)
                return null;
            else
                return new IoItemIndexValue(x);
        }
        /// <summary>
        /// Loads the focused type once and stores it on the line, so later calls reuse it. If no
        /// line matches the focus, Find returns null and reading _propType throws.
        /// </summary>
        public MeltaRex.Domain.PropTypes.PropType GetFocusedPropType()
        {
            var relationalInputLine = this._allRelationalLines.Find(val => val._propertyTypeId == _focusedPropTypeId);

            if (relationalInputLine._propType == null)
            {
                BLDocumentManager docManager = new BLDocumentManager(_session);
                relationalInputLine._propType =
                    docManager.Read_Document_Property_Type_ByID(this._focusedPropTypeId.Value);
            }
            return relationalInputLine._propType;
        }

        /// <summary>
        /// Builds exact-match search criteria for all values in the chain except the focused one
        /// </summary>
        public List<SearchCriteria.SearchCriteria> GetNonFocusedValuesAsSearchCriteria()
        {

            List<SearchCriteria.SearchCriteria> result = new ZendaRex.Helper.List.ZendaRexList<SearchCriteria.SearchCriteria>();
            foreach (IoItemIndexValue value in this.GetNonFocusedValuesInChain())
            {
                // Each value becomes a user-defined TEXT criterion with EXACT matching on its
                // display name. Blank names are not filtered here, unlike in the id helpers.
                SearchCriteria.SearchCriteria searchCriteria = new SearchCriteria.SearchCriteria(_session,
                    PropCategoryEnums.EnumSearchPropertyCategory.UserDefined,
                    MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.TEXT, "EXACT");
                searchCriteria.ValueSearchByType = ValueSearchByTypeEnum.ByValue;
                searchCriteria.Value = value.DisplayName;
                result.Add(searchCriteria);
            }
            return result;
        }

        /// <summary>
        /// Lines with blank text are skipped, so an id is reported only for a value that has text.
        /// </summary>
        public List<int> GetNonFocusedValuesAsValueIds()
        {
            ZendaRex.Helper.List.ZendaRexList<int> result = new ZendaRex.Helper.List.ZendaRexList<int>();
            foreach (IoItemIndexValue value in GetNonFocusedValuesInChain())
                if (value != null
                    && !string.IsNullOrWhiteSpace(value.DisplayName)
                    )
                    result.Add(value.ValueId);
            return result;
        }
        public List<string> GetNonFocusedValuesAsValueIdsAndText()
        {
            ZendaRex.Helper.List.ZendaRexList<string> result = new ZendaRex.Helper.List.ZendaRexList<string>();
            foreach (IoItemIndexValue value in GetNonFocusedValuesInChain())
                if (value != null
                    && !string.IsNullOrWhiteSpace(value.DisplayName)
                    )
                    result.Add(value.ValueId.ToString());
            return result;
        }

        public string GetAllValuesAsValueIdsAndTextWithSeperatedByComma()
        {
            List<int> valueIds = this.GetAllValueIds();
            string propertiesString = string.Empty;
            // Appending a comma after each id and trimming the end gives, for ids 3 and 7, "3,7".
            // An empty list gives an empty string.
            valueIds.ForEach(val => propertiesString += val + ",");
            return propertiesString.Trim(',');
        }
        public string GetAllPropTypesInRelationshipAsTypeIdsAndTextWithSeperatedByComma()
        {
            List<string> valueIds = this.GetAllPropTypesInRelationshipAsTypeIdsAndText();
            string propertiesString = string.Empty;
            // Same join as the value-id string, applied to every line's type id, including
            // repeats.
            valueIds.ForEach(val => propertiesString += val + ",");
            return propertiesString.Trim(',');
        }
        public List<string> GetAllPropTypesInRelationshipAsTypeIdsAndText()
        {
            List<string> result = new ZendaRex.Helper.List.ZendaRexList<string>();
            foreach (int typeId in GetAllPropTypeIdsInRelationship())
                result.Add(typeId.ToString());
            return result;
        }




        /// <summary>
        /// Returns every line in list order, blank text included.
        /// </summary>
        public List<IoItemIndexValue> GetItems()
        {
            List<IoItemIndexValue> result = new List<IoItemIndexValue>();
            foreach (var line in _allRelationalLines)
            {
                result.Add(new IoItemIndexValue(line));
            }

            return result;
        }
        /// <summary>
        /// Same as GetItems, but skips lines whose text is null, empty or whitespace.
        /// </summary>
        public List<IoItemIndexValue> GetAllItems()
        {
            List<IoItemIndexValue> result = new List<IoItemIndexValue>();
            foreach (var line in _allRelationalLines)
            {
                if (string.IsNullOrWhiteSpace(line._text))
                    continue;

                result.Add(new IoItemIndexValue(line));
            }

            return result;
        }

        /// <summary>
        /// Keeps only lines whose type belongs to the given chain and whose text is not blank.
        /// </summary>
        public List<IoItemIndexValue> GetItemsInChainId(int chainId)
        {
            var relationalPropTypes = _session.SqlDataCache.GetRelationalPropTypesByChainId(chainId);

            List<IoItemIndexValue> result = new List<IoItemIndexValue>();

            foreach (var line in _allRelationalLines)
            {
                if (!relationalPropTypes.Exists(val => val.Type_ID == line._propertyTypeId))
                    continue;
                if (string.IsNullOrWhiteSpace(line._text))
                    continue;


                result.Add(new IoItemIndexValue(line));
            }

            return result;
        }


    }




}
