/*
 * Stores per-area index tool preferences inside the user profile's IndexTool string, which holds
 * an XML-serialized list of these objects. LoadSettings reads that list and either copies the
 * saved values for this Area into the instance or, when no entry exists, appends this instance and
 * writes the list back. UpdateSettings replaces any entry for this Area with this instance and
 * writes the list back. Both methods treat a null deserialization result as an empty list. The
 * XmlInclude attributes let the serializer read and write the listed derived settings types inside
 * a list of the base type.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.Base 
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.IndexToolSettingsAreaEnum))]
    [System.Xml.Serialization.XmlInclude(typeof(MeltaRex.Desktop.Ui.Views.UserDefinedProps.IndexToolUserDefinedSettings))]
    [System.Xml.Serialization.XmlInclude(typeof(MeltaRex.Desktop.Ui.Views.WorkflowProps.IndexToolWorkflowSettings))]
    public class IndexToolSettingsBase
    {
        #region Public Properties

        public bool IsStartsWith { get; set; }
        public bool IsFilteredByOnlyPropertiesThatAreUsed { get; set; }
        public bool IsAutoRelational { get; set; }

        public MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.IndexToolSettingsAreaEnum Area { get; set; }

        public int SplitterDistance { get; set; }

        internal void LoadSettings()
        {
            var indexToolSettings = UserProfile.GetFromXml<List<IndexToolSettingsBase>>(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IndexTool);

            if (indexToolSettings == null)
                indexToolSettings = new ZendaRexList<IndexToolSettingsBase>();
            IndexToolSettingsBase indexToolSettingsThis = indexToolSettings.Find(val => val.Area == Area);

            if (indexToolSettingsThis == null)
            {
                // if it doesn't exist save it.
                indexToolSettings.Add(this);
                string xmlSettingsString = UserProfile.SerializeToXml(indexToolSettings);
                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IndexTool = xmlSettingsString;
            }
            else
            {
                // Only these three values are restored from the stored entry; IsAutoRelational
                // keeps whatever value this instance already had.
                IsFilteredByOnlyPropertiesThatAreUsed = indexToolSettingsThis.IsFilteredByOnlyPropertiesThatAreUsed;
                IsStartsWith = indexToolSettingsThis.IsStartsWith;
                SplitterDistance = indexToolSettingsThis.SplitterDistance;
            }
        }

        public void UpdateSettings()
        {
            var indexToolSettings = UserProfile.GetFromXml<List<IndexToolSettingsBase>>(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IndexTool);

            if (indexToolSettings == null)
                indexToolSettings = new ZendaRexList<IndexToolSettingsBase>();

            // Every entry with this Area is removed before adding, so the list ends up with
            // exactly one entry for the area even if earlier saves left duplicates. The whole list
            // is then reserialized, so entries for other areas are written back as they were read.
            indexToolSettings.RemoveAll(val => val.Area == Area);
            indexToolSettings.Add(this);

            string xmlSettingsString = UserProfile.SerializeToXml(indexToolSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IndexTool = xmlSettingsString;
        }
        #endregion Public Properties
    }
}
