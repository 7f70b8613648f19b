/*
 * Turns the FormStorm XML that accompanies a scanned file into properties on a Doc.
 * PopulateDocumentInfoIndexes loads the XML and keeps its raw text on the document. It reads the
 * root job element, takes the root's first child as the page, and takes that page's children that
 * have a state as fields. It then maps fields to property types through the configured mapping
 * table, adds job and page metadata through FormStormJob, and, when the feature is enabled, adds
 * relational best matches. GetXmlInfoFilePath and GetFormCliqXmlInfoFilePath find the XML to load.
 * AddAdditionalXmlForDocumentToDb stores the raw text set by PopulateDocumentInfoIndexes, so it
 * must run afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Xml;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Relational;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Managers.FormStorm
{
    /// <summary>
    /// Keeps no fields; every method works from its arguments and the current desktop session.
    /// </summary>
    internal class FormStormManager
    {
        /// <summary>
        /// Fills docInfo from the FormStorm XML at xmlPath; path only names the source in messages.
        /// If the XML cannot be loaded, a message is shown and the document is left unchanged.
        /// </summary>
        internal void PopulateDocumentInfoIndexes(string path, Doc docInfo, string xmlPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // refers to.
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(xmlPath);
            }
            catch (IOException ex)
            {
                // IOException includes FileNotFoundException, which can occur because
                // GetXmlInfoFilePath may return a path without checking that it exists.
                MessageManager.Show_Information(ex.Message + " for path: " + path + ". Importing Document without formstorm metadata");

                return;
            }
            catch (Exception ex2)
            {
                // Any other failure, such as malformed XML, also ends the method with nothing
                // added to the document.
                MessageManager.Show_Information(ex2.Message + " for path: " + path);

                return;
            }

            FormStormJob formStormJob = new FormStormJob();

            // The raw XML is kept on the document before parsing, and
            // AddAdditionalXmlForDocumentToDb later saves this value.
            docInfo.Special_FormStormXML = xmlDoc.InnerXml;

            // The job element is the document's root element, whether or not an XML declaration
            // comes before it.
            XmlNode jobNode = xmlDoc.DocumentElement;

            formStormJob.AttributeList = new Dictionary<string, string>();

            foreach (XmlAttribute xmlAttribute1 in jobNode.Attributes)
            {
                formStormJob.AttributeList.Add(xmlAttribute1.Name, xmlAttribute1.Value);
            }

            formStormJob.Jobid = jobNode.Attributes["job_id"] == null ? null : jobNode.Attributes["job_id"].Value;
            formStormJob.ScannedPages = jobNode.Attributes["ScannedPages"] == null ? null : jobNode.Attributes["ScannedPages"].Value;
            formStormJob.SuspectedFields = jobNode.Attributes["suspected_fields"] == null ? null : jobNode.Attributes["suspected_fields"].Value;

            FormStormPage formStormPage = new FormStormPage();

            // Only the root's first child is read as the page, so the job's page list always ends
            // up with exactly one entry.
            XmlNode pageNode = jobNode.FirstChild;

            formStormPage.FormName = pageNode.Attributes["form_name"] == null ? null : pageNode.Attributes["form_name"].Value;
            
            formStormPage.AttributeList = new Dictionary<string, string>();

            foreach (XmlAttribute xmlAttribute2 in pageNode.Attributes)
            {
                formStormPage.AttributeList.Add(xmlAttribute2.Name, xmlAttribute2.Value);
            }
            
            formStormPage.SetupPageNo = pageNode.Attributes["setup_page_no"] == null ? null : pageNode.Attributes["setup_page_no"].Value;
            formStormPage.TemplateName = pageNode.Attributes["template_name"] == null ? null : pageNode.Attributes["template_name"].Value;
            formStormPage.StatePage = pageNode.Attributes["state"] == null ? null : pageNode.Attributes["state"].Value;
            formStormPage.OrgTempl = pageNode.Attributes["org_tmpl"] == null ? null : pageNode.Attributes["org_tmpl"].Value;
            formStormPage.OrgFileName = pageNode.Attributes["orig_file_name"] == null ? null : pageNode.Attributes["orig_file_name"].Value;


            formStormJob.FormStormPageList = new List<FormStormPage>();
            formStormJob.FormStormPageList.Add(formStormPage);

            formStormPage.FormStormFieldList = new List<FormStormField>();

            // Each child of the page is a field candidate. A child with no state attribute, or
            // with an empty state, is skipped and not listed.
            XmlNode field = pageNode.FirstChild;
            while (field != null)
            {
                string stateTyp = field.Attributes["state"] == null ? null : field.Attributes["state"].Value;

                if (string.IsNullOrEmpty(stateTyp))
                {
                    field = field.NextSibling;

                    continue;
                }

                FormStormField formStormField = new FormStormField();

                formStormField.AttributeList = new Dictionary<string, string>();

                formStormField.FieldName = field.Attributes["field_name"] == null ? null : field.Attributes["field_name"].Value;

                foreach (XmlAttribute xmlAttribute2 in field.Attributes)
                {
                    // Keys are prefixed with the field name, so the attribute state of a field
                    // named Total is stored as Total-state.
                    formStormField.AttributeList.Add(formStormField.FieldName + "-" + xmlAttribute2.Name, xmlAttribute2.Value);
                }

                formStormField.OcrContent = field.Attributes["ocr_content"] == null ? null : field.Attributes["ocr_content"].Value;
                formStormField.OrgOcr = field.Attributes["org_ocr"] == null ? null : field.Attributes["org_ocr"].Value;
                formStormField.TypistContent = field.Attributes["typist_content"] == null ? null : field.Attributes["typist_content"].Value;

                formStormPage.FormStormFieldList.Add(formStormField);

                field = field.NextSibling;
            }


            // Each pair maps a property type ID, as text, to the FormStorm field name configured
            // for it.
            List<KeyValuePair<string, string>> formStormKeyValueList = GetFormStormKeyValueList();

            // Matched values are added before the metadata and before the relational step, which
            // reads the document's user-defined values.
            docInfo.AddProperties(GetMatchedFieldsForUserDefinedIndexes(formStormPage, formStormKeyValueList), false);

            formStormJob.FillDocInfoIndexes(docInfo);

            AddRelationalMatchedPropValues(docInfo);
        }

        /// <summary>
        /// Runs only when relational property types are enabled and the document has user-defined
        /// values. Values whose type is relational feed a best-match resolver, and the first
        /// matched values it returns are added to the document.
        /// </summary>
        private static void AddRelationalMatchedPropValues(Doc docInfo)
        {
            if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
                return;

            if (docInfo.PropValueAndTypeUserDefined.Count == 0)
                return;

            List<RelationalInputLine> relationalInputLines = new List<RelationalInputLine>();

            foreach (PropValueAndType pvt in docInfo.PropValueAndTypeUserDefined)
            {
                if (DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.IsPropTypeIdRelational(pvt.Property_Type_ID))
                    relationalInputLines.Add(new RelationalInputLine(DesktopContextBase.CurrentSession,
                            Domain.PropValueState.PropValueState.RowMode.View, pvt));
            }

            var relationalInputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, null,
                relationalInputLines, RelationalEventSourceEnum.FORMSTORM);

            var relationalBestMatchedResolver = new RelationalBestMatchedResolver(relationalInputArgs);

            relationalBestMatchedResolver.Execute();

            var relationalBestMatchedGroups = relationalBestMatchedResolver.Result;

            docInfo.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession, relationalBestMatchedGroups.FirstMatchedValues), false);
        }

        /// <summary>
        /// Reads every row of the field mapping table on each call; nothing is cached.
        /// </summary>
        private List<KeyValuePair<string, string>> GetFormStormKeyValueList()
        {
            DocumentPropertyTypeFormStormFieldService service = new DocumentPropertyTypeFormStormFieldService();

            TList<DocumentPropertyTypeFormStormField> list = service.GetAll();

            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            list.ForEach(val => result.Add(new KeyValuePair<string, string>(val.TypeId.ToString(), val.FormStormField)));

            return result;
        }

        /// <summary>
        /// For each mapping pair, finds the page field whose name matches ignoring case, reads the
        /// property type and splits the field's typist content into values. A pair is skipped when
        /// the field, the type or the content is missing. A value is not added again when the
        /// result already holds one with the same type ID and display name.
        /// </summary>
        private List<PropValueAndType> GetMatchedFieldsForUserDefinedIndexes(FormStormPage formStormPage, List<KeyValuePair<string, string>> formStormFieldNoList)
        {
            var marshall = new BLDocumentManager(DesktopContextBase.CurrentSession);

            List<PropValueAndType> returnList = new List<PropValueAndType>();

            foreach (var item in formStormFieldNoList)
            {
                FormStormField structPart = formStormPage.FormStormFieldList.Find(val => val.FieldName.ToUpper() == item.Value.ToUpper());

                if (structPart == null)
                    continue;

                PropType pt = marshall.Read_Document_Property_Type_ByID(Convert.ToInt32(item.Key));

                if (pt == null)
                    continue;

                string propValuesToSplit = structPart.TypistContent;

                if (string.IsNullOrEmpty(propValuesToSplit))
                    continue;
                
                // The separator is the two characters backslash and n, not a newline. Typist text
                // A\nB yields A and B, and empty pieces are dropped.
                var splits = propValuesToSplit.Split(new string[] { "\\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var displayName in splits)
                {
                    List<PropValueAndType> localList = new List<PropValueAndType>();

                    // For a detail type, the piece must name an existing value, and that value's
                    // parent values are added instead of it. A piece that names no existing value
                    // adds nothing.
                    if (pt.IsPropertyDetailType())
                    {
                        var pv = marshall.Read_Document_Property_Value_ByDisplayName((int)pt.Type_ID, displayName, false);

                        if (pv == null)
                            continue;

                        var parentPropValues = marshall.GetParentPropertyValuesFromSubPropertyValueId(pv.Value_ID);

                        foreach (var parentPropValue in parentPropValues)
                        {
                            PropType parentPropType = marshall.Read_Document_Property_Type_ByID((int) parentPropValue.Property_Type_ID);
                            PropValueAndType parentPvt = new PropValueAndType(DesktopContextBase.CurrentSession,parentPropValue, parentPropType);

                            localList.Add(parentPvt);
                        }
                    }
                    else
                    {
                        PropValueAndType localpvt = new PropValueAndType(DesktopContextBase.CurrentSession);

                        DateTime docDateTime = new DateTime();

                        if (pt.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                        {
                            try
                            {
                                string tempDateTime = displayName;

                                // A value with no separator is taken as compact yyyyMMdd:
                                // inserting at 4 and then at 7 turns it into yyyy-MM-dd. Text
                                // shorter than six characters makes Insert throw, and the piece is
                                // then skipped like any other parse failure.
                                if (!displayName.Contains("-") && !displayName.Contains("/") && !displayName.Contains(@"\"))
                                {
                                    tempDateTime = tempDateTime.Insert(4, "-");
                                    tempDateTime = tempDateTime.Insert(7, "-");
                                }

                                // SqlDateTime.Parse throws for text that does not parse or that
                                // falls outside the SQL Server datetime range, and the catch then
                                // moves on to the next piece.
                                docDateTime = SqlDateTime.Parse(tempDateTime).Value;
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // Looks up a stored value of this type with the same date; a null
                            // result is handled below.
                            localpvt = marshall.Read_Document_Property_Value_And_Type_ByDateTime((int)pt.Type_ID, docDateTime, false,
                                DesktopContextBase.CurrentSession.DateTime_Format);
                        }
                        else
                        {
                            localpvt = marshall.Read_Document_Property_Value_And_Type_ByDisplayName((int)pt.Type_ID, displayName, false);
                        }

                        // No stored value matched, so a new value is built from the property type.
                        // Date values get ISO 8601 display text and the parsed DateTime.
                        if (localpvt == null)
                        {
                            localpvt = new PropValueAndType(DesktopContextBase.CurrentSession);

                            localpvt.Property_Type_Category = pt.Type_Category;
                            localpvt.Property_Type_Data_Type = pt.Type_Data_Type;
                            localpvt.Property_Type_ID = pt.Type_ID;
                            localpvt.Property_Type_Static = pt.Type_Static;
                            localpvt.Property_Type_System_Name = pt.Type_System_Name;

                            if (localpvt.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                            {
                                localpvt.Value_Display_Name = docDateTime.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                                localpvt.Value_DateTime = docDateTime;
                            }
                            else
                            {
                                localpvt.Value_Display_Name = displayName;
                            }
                        }

                        localList.Add(localpvt);
                    }

                    foreach (var value in localList)
                    {
                        // Keeps the result free of repeats across all pieces and mappings,
                        // matching on type ID and display name.
                        if (!returnList.Exists(val => val.Property_Type_ID == value.Property_Type_ID && val.Value_Display_Name == value.Value_Display_Name))
                            returnList.Add(value);
                    }
                }
            }

            return returnList;
        }
        
        /// <summary>
        /// Finds the FormStorm XML for a scanned file. The file name is split on _Form, then on
        /// _Job, then on _. If this gives exactly two parts, the path is built from a folder named
        /// by the first part and a file named Page plus the second part. So scan\Batch_Form3.tif
        /// maps to scan\Batch\Page3.xml, with no check that it exists. Otherwise a same-named .xml
        /// beside the file is used if it exists, and an empty string is returned if not.
        /// </summary>
        internal string GetXmlInfoFilePath(string path)
        {
            string[] s = Path.GetFileNameWithoutExtension(path).Split(new[] { "_Form" }, StringSplitOptions.None);

            if (s.Length <= 1)
                s = Path.GetFileNameWithoutExtension(path).Split(new[] { "_Job" }, StringSplitOptions.None);

            // A name like a_b_c splits into three parts here and falls through to the same-name
            // check.
            if (s.Length <= 1)
                s = Path.GetFileNameWithoutExtension(path).Split(new[] { "_" }, StringSplitOptions.None);

            string xmlInfoFilePath = "";

            if (s.Length == 2)
            {
                xmlInfoFilePath = Path.GetDirectoryName(path) + "\\" + s[0] + "\\Page" + s[1] + ".xml";
            }
            else
            {
                if (File.Exists(Path.ChangeExtension(path, ".xml")))
                {
                    xmlInfoFilePath = Path.ChangeExtension(path, ".xml");
                }
            }

            return xmlInfoFilePath;
        }

        /// <summary>
        /// Looks for a same-named .xml in the FormCliQ folder from the user profile. Returns null,
        /// not an empty string, when the folder or the file is missing.
        /// </summary>
        internal string GetFormCliqXmlInfoFilePath(string path)
        {
            var formCliQXmlDirectory =
                DesktopContextBase.CurrentSession.UserProfileSettings.FormCliQXMLDirectory.ToString();

            if (Directory.Exists(formCliQXmlDirectory))
            {
                string xmlInfoFilePath = formCliQXmlDirectory + "\\" + Path.GetFileNameWithoutExtension(path) + ".xml";

                if (File.Exists(xmlInfoFilePath))
                    return xmlInfoFilePath;
            }
            return null;
        }

        /// <summary>
        /// Saves the document's stored FormStorm XML as an additional XML row in its own
        /// transaction. Document_ID must already be assigned, and Special_FormStormXML must already
        /// be set by PopulateDocumentInfoIndexes.
        /// </summary>
        internal void AddAdditionalXmlForDocumentToDb(Doc item)
        {
            TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction();

            transactionManager.BeginTransaction();

            DocumentAdditionalXml documentAdditionalXml1 = DocumentAdditionalXmlServiceBase.CreateDocumentAdditionalXml(item.Document_ID, 1, item.Special_FormStormXML);
            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentAdditionalXmlProvider.Insert(transactionManager, documentAdditionalXml1);

            transactionManager.Commit();
        }
        
    }
}
