/*
 * Collects one FormStorm job read from its XML and copies the job's values and the first page's
 * values onto a document as static text properties in the FormStorm metadata category.
 * FormStormManager fills the properties and the page list first. It then calls FillDocInfoIndexes,
 * which builds a fixed list of display-name/value pairs and passes it to FillFormStormMetaData to
 * add them.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Managers.FormStorm
{
    internal class FormStormJob
    {
        public string Jobid { get; set; }

        public string ScannedPages { get; set; }

        public string SuspectedFields { get; set; }

        public List<FormStormPage> FormStormPageList { get; set; }

        public Dictionary<string, string> AttributeList { get; set; }

        internal void FillDocInfoIndexes(Doc docInfo)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

            list.Add(new KeyValuePair<string, string>("Job Id", Jobid));
            list.Add(new KeyValuePair<string, string>("Job Scanned Pages", ScannedPages));

            // FormStormPageList must be set before this call, and only its first page is used.
            // With an empty list, only the two job entries are added.
            if (FormStormPageList.Count > 0)
            {
                list.Add(new KeyValuePair<string, string>("Page Form Name", FormStormPageList[0].FormName));
                list.Add(new KeyValuePair<string, string>("Page Template Name", FormStormPageList[0].TemplateName));
                list.Add(new KeyValuePair<string, string>("Page State", FormStormPageList[0].StatePage));
                list.Add(new KeyValuePair<string, string>("Page Original Template", FormStormPageList[0].OrgTempl));
                list.Add(new KeyValuePair<string, string>("Page Original FileName", FormStormPageList[0].OrgFileName));
            }

            FillFormStormMetaData(list, docInfo);
        }

        private void FillFormStormMetaData(List<KeyValuePair<string, string>> list, Doc docInfo)
        {
            foreach (var item in list)
            {
                // Entries whose value is an empty string are skipped. So are keys that already
                // exist as FormStorm metadata on the document, so repeating the call adds no
                // duplicates.
                if (item.Value != ""
                    && !docInfo.PropValueAndTypes.Exists(val => val.Property_Type_System_Name == item.Key && val.Property_Type_Category == PropType.EnumPropertyCategory.FormStormMetaData))
                {
                    var pvt = new PropValueAndType(DesktopContextBase.CurrentSession);
                    pvt.Property_Type_Category = PropType.EnumPropertyCategory.FormStormMetaData;
                    pvt.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                    pvt.Property_Type_System_Name = item.Key;
                    // The pair's key serves as both the system name and the display name, for
                    // example "Job Id".
                    pvt.Property_Type_Display_Name = item.Key;
                    pvt.Value_Display_Name = item.Value;
                    pvt.Property_Type_Static = true;

                    if (docInfo.PropValueAndTypes == null) docInfo.ClearProperties();
                    docInfo.AddProperty(pvt, false);
                }

            }
        }
    }
}
