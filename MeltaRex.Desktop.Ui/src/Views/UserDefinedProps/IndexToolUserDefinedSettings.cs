/*
 * Default, XML-serializable settings for the user-defined properties index tool: starts-with
 * search on, the used-properties-only filter off, area PropertyTool and a splitter distance of
 * 100.
 */
using System;
using System.Xml.Serialization;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;

namespace MeltaRex.Desktop.Ui.Views.UserDefinedProps
{
    [Serializable]
    [XmlInclude(typeof(IndexToolSettingsBase))]
    [XmlInclude(typeof(IndexToolSettingsAreaEnum))]
    public class IndexToolUserDefinedSettings : IndexToolSettingsBase
    {
        public IndexToolUserDefinedSettings()
        {
            IsStartsWith = true;
            IsFilteredByOnlyPropertiesThatAreUsed = false;
            Area = IndexToolSettingsAreaEnum.PropertyTool;
            SplitterDistance = 100;
        }
    }
}
