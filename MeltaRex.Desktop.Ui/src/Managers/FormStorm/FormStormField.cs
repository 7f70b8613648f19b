/*
 * Plain data holder for one field: a name, several text values, four position strings, a
 * confidence-like string called Conf and a dictionary of extra attributes, with no checks or
 * defaults.
 */
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.FormStorm
{
    internal class FormStormField
    {
        public FormStormField()
        {
        }

        public string FieldName { get; set; }

        public string OcrContent { get; set; }

        public string OrgOcr { get; set; }

        public string TypistContent { get; set; }

        public string StateField { get; set; }

        public string TorgLeft { get; set; }

        public string TorgTop { get; set; }

        public string TorgRight { get; set; }

        public string TorgBottom { get; set; }

        public string Conf { get; set; }

        /// <summary>
        /// Nothing here creates the dictionary, so it stays null until a caller assigns one.
        /// </summary>
        public Dictionary<string, string> AttributeList { get; set; }
    }
}
