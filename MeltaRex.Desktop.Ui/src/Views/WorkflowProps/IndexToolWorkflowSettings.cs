/*
 * Default, XML-serializable settings for the workflow properties index tool: starts-with search
 * on, the filter to properties in use on, area Workflow and a splitter distance of 100.
 */
using System;
using System.Xml.Serialization;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;

namespace MeltaRex.Desktop.Ui.Views.WorkflowProps
{
    [Serializable]
    [XmlInclude(typeof(IndexToolSettingsBase))]
    [XmlInclude(typeof(IndexToolSettingsAreaEnum))]
    public class IndexToolWorkflowSettings : IndexToolSettingsBase
    {
        public IndexToolWorkflowSettings()
        {
            IsStartsWith = true;
            IsFilteredByOnlyPropertiesThatAreUsed = true;
            Area = IndexToolSettingsAreaEnum.Workflow;
            SplitterDistance = 100;
        }
    }
}
