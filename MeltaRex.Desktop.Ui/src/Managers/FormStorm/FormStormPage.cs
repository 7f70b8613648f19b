/*
 * Holds one parsed FormStorm page: its header attributes and the fields read from its child
 * elements.
 */
using System.Collections.Generic;
using System.Xml;

namespace MeltaRex.Desktop.Ui.Managers.FormStorm
{
    internal class FormStormPage
    {
        public XmlNode PageNode { get; set; }

        public string FormName { get; set; }

        public string SetupPageNo { get; set; }

        public string TemplateName { get; set; }

        public string StatePage { get; set; }

        public string OrgTempl { get; set; }

        public string OrgFileName { get; set; }

        public List<FormStormField> FormStormFieldList { get; set; }

        /// <summary>
        /// Keys are the raw attribute names, unlike the field-name-prefixed keys of each field.
        /// </summary>
        public Dictionary<string, string> AttributeList { get; set; }
    }
}
