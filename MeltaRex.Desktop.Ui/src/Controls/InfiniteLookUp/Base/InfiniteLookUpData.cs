/*
 * Carries the configuration for one infinite look-up control: which PropType to search, its search
 * criteria, the filter and relational flags, a callback that pulls in the user's changes, and the
 * settings area. The presenter keeps this object and passes it on to the suggestions form whenever
 * SetData replaces it. Members marked XmlIgnore stay out of XML serialization, so only the other
 * public members are written out.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using System.Xml.Serialization;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Relational;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    // WARNING - Changing this data may effect properties in the Index Tool Settings (as well as DataGridViewLookUpColumn) So always build the entire solution in order to make sure this object has no conflicts.
    public class InfiniteLookUpData
    {
        /// <summary>
        /// The presenter invokes this with the view as sender before the drop-down opens, so the
        /// owner can refresh this object from the user's edits; when it is null, nothing is
        /// invoked.
        /// </summary>
        [XmlIgnore]
        internal EventHandler GetUserChangesInfiniteLookUpData;

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild the object.
        /// </summary>
        public InfiniteLookUpData()
        {
        }

        public InfiniteLookUpData(PropType PropType, List<SearchCriteria> searchCriteria, bool addDefinedAndNotDefined, bool isFilterCaseSensitive, bool isFilteredByTextStartsWith, bool isFilteredByOnlyPropertiesThatAreUsed, bool isAutoRelational, bool isPropTypeRelational, RelationalInputArgs relationalInputData, EventHandler getUserChangesInfiniteLookUpData, IndexToolSettingsAreaEnum area)
        {
            // A null criteria list becomes an empty list, so _searchCriteria is never null after
            // this constructor.
            if (searchCriteria == null) searchCriteria = new ZendaRexList<SearchCriteria>();
            this.PropType = PropType;
            _searchCriteria = searchCriteria;
            this.AddDefinedAndNotDefined = addDefinedAndNotDefined;
            this.IsFilterCaseSensitive = isFilterCaseSensitive;
            this.IsPropTypeRelational = isPropTypeRelational;
            this.IsAutoRelational = isAutoRelational;
            RelationalInputData = relationalInputData;
            GetUserChangesInfiniteLookUpData = getUserChangesInfiniteLookUpData;
            IsStartsWith = isFilteredByTextStartsWith;
            IsFilteredByOnlyPropertiesThatAreUsed = isFilteredByOnlyPropertiesThatAreUsed;
            Area = area;
        }

        [XmlIgnore]
        internal List<SearchCriteria> _searchCriteria = new ZendaRexList<SearchCriteria>();

        [XmlIgnore]
        internal bool AddDefinedAndNotDefined = false;

        [XmlIgnore]
        internal bool IsFilterCaseSensitive = false;

        [XmlIgnore]
        public bool IsPropTypeRelational = false;

        [XmlIgnore]
        internal RelationalInputArgs RelationalInputData = null;

        public bool IsFilteredByOnlyPropertiesThatAreUsed;
        public PropType PropType { get; set; }
        [UiControlName("btnIsOnlyStartsWithSearch")]
        public bool IsStartsWith { get; set; }
        public bool IsAutoRelational { get; set; }
        public bool IsAutoDropdown = true;
        public IndexToolSettingsAreaEnum Area { get; set; }
    }
}
