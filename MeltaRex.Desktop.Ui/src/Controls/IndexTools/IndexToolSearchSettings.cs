/*
 * Search-area settings for the index tool, stored as XML; the XmlInclude attributes let the base,
 * derived and enum types serialize.
 */
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using System;
using System.Xml.Serialization;


namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    [Serializable()]
    [XmlInclude(typeof(IndexToolSettingsBase))]
    [XmlInclude(typeof(IndexToolSearchSettings))]
    [XmlInclude(typeof(MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.IndexToolSettingsAreaEnum))]
    public class IndexToolSearchSettings : IndexToolSettingsBase
    {
        /// <summary>
        /// New search settings start with starts-with matching and the used-properties filter on,
        /// in the Search area.
        /// </summary>
        public IndexToolSearchSettings()
        {
            IsStartsWith = true;
            IsFilteredByOnlyPropertiesThatAreUsed = true;
            Area = MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.IndexToolSettingsAreaEnum.Search;
        }
    }
}
