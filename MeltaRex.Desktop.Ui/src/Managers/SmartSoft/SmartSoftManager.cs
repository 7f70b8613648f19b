/*
 * Turns a SmartSoft XML export into document index values. The DataSet overload reads each row of
 * the FIELD table into a name/value line and stores the raw XML on the document. It then pairs
 * those lines with the property types that have a configured FormStorm field name, resolves each
 * value to a stored or newly built property value, and adds the results to the document. Last,
 * when relational property types are enabled, the relational resolver adds its best-matched
 * values. The XML-path overload only loads the file and delegates.
 */
namespace MeltaRex.Desktop.Ui.Managers.SmartSoft
{
    using Context;
    using Domain.Docs.Entities;
    using Domain.Managers;
    using Domain.PropTypes;
    using Domain.PropValues.Entities;
    using static Domain.PropValueState.PropValueState;
    using Domain.Relational;
    using ZendaRex.Helper.DateAndTime;
    using ZendaRex.Helper.List;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using System.IO;
    using System.Linq;

    public class SmartSoftManager
    {
        /// <summary>
        /// Swaps the file's extension for ".xml" in the same directory, e.g. "C:\scan\inv01.pdf"
        /// gives "C:\scan\inv01.xml".
        /// </summary>
        internal string GetXmlPath(string path)
        {
            var t = Path.GetFileNameWithoutExtension(path);
            return Path.GetDirectoryName(path) + @"\" + t + ".xml";
        }

        /// <summary>
        /// Field parsing failures are reported to the user and end the method before any property
        /// is added, so the document is imported without SmartSoft indexes.
        /// </summary>
        internal void PopulateDocInfoIndexes(Doc docInfo, DataSet ds, string path)
        {
            var list = new ZendaRexList<SmartSoftLine>();
            List<KeyValuePair<string, string>> formStormFieldNoList;

            try
            {
                if (!ds.Tables.Contains("FIELD"))
                {
                    MessageManager.Show_Warning(path + "Cannot find smart invoices xml field table.");
                    // The raw XML is still kept on the document even though no fields can be
                    // mapped from it.
                    docInfo.Special_FormStormXML = ds.GetXml();
                    return;
                }

                // A missing "name" or "FIELD_text" column throws inside this loop, so the general
                // catch below returns before the XML is stored on the document.
                foreach (DataRow r in ds.Tables["FIELD"].Rows)
                {
                    var sal = new SmartSoftLine();
                    sal.FieldName = r["name"].ToString();
                    sal.Value = r["FIELD_text"].ToString();
                    list.Add(sal);
                }

                docInfo.Special_FormStormXML = ds.GetXml();
            }
            catch (IOException e)
            {
                MessageManager.Show_Information(e.Message + " for path: " + path + ". Importing Document without formstorm metadata");
                return;
            }
            catch (Exception e)
            {
                MessageManager.Show_Information(e.Message + " for path: " + path);
                return;
            }

            // Both early returns above skip the mapping and the relational step, so these run only
            // when every FIELD row was read.
            formStormFieldNoList = this.GetFormStormKeyValueList();
            docInfo.AddProperties(GetMatchedFieldsForUserDefinedIndexes(list, formStormFieldNoList), false);
            AddRelationalMatchedPropValues(docInfo);
        }

        /// <summary>
        /// ReadXml runs outside the try block of the other overload, so a missing or malformed file
        /// throws to the caller instead of being shown as a message.
        /// </summary>
        internal void PopulateDocInfoIndexes(Doc docInfo, string xmlPath, string path)
        {
            var dsInvoice = new DataSet();
            dsInvoice.ReadXml(xmlPath);
            PopulateDocInfoIndexes(docInfo, dsInvoice, path);
        }

        /// <summary>
        /// Returns without change unless relational property types are enabled and the document
        /// already has user-defined values. Only values whose type is relational become Add rows
        /// for the resolver, and its first matched values are added to the document.
        /// </summary>
        private static void AddRelationalMatchedPropValues(Doc docInfo)
        {
            if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled )
            {
                return;
            }

            if (docInfo.PropValueAndTypeUserDefined .Count  ==0)
            {
                return;
            }

            var list = new List<RelationalInputLine>();

            foreach ( var p in docInfo.PropValueAndTypeUserDefined )
            {
                if (!DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.IsPropTypeIdRelational(p.Property_Type_ID))
                {
                    continue;
                }

                list.Add(new RelationalInputLine(DesktopContextBase.CurrentSession, RowMode.Add ,  p));
            }
            
            
            var relationalInputArgs = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, list, RelationalEventSourceEnum.SMART_INVOICE);
            var resolver = new RelationalBestMatchedResolver(relationalInputArgs);
            resolver.Execute();
            var bestMatched = resolver.Result;

            docInfo.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(DesktopContextBase.CurrentSession, bestMatched.FirstMatchedValues), false);
        }

        /// <summary>
        /// Each pair holds a property type ID as a string and the FormStorm field name mapped to
        /// it. The ID is parsed back with Convert.ToInt32 during matching.
        /// </summary>
        private List<KeyValuePair<string, string>> GetFormStormKeyValueList()
        {
            var s = new NetTiers.Services.DocumentPropertyTypeFormStormFieldService();
            var list = s.GetAll();
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();

            list.ForEach(val => result.Add(new KeyValuePair<string, string>(val.TypeId.ToString(), val.FormStormField)));
            return result;
        }

        /// <summary>
        /// For each mapping pair, every SmartSoft line whose field name matches the mapped name,
        /// ignoring case, is split into lines. Each line becomes one or more property values. Lines
        /// whose property type is missing, whose text is empty, or whose lookup or date parse fails
        /// are skipped.
        /// </summary>
        private List<PropValueAndType> GetMatchedFieldsForUserDefinedIndexes(List<SmartSoftLine> list, List<KeyValuePair<string, string>> formStormFieldNoList)
        {
            var processor = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var result = new List<PropValueAndType>();

            foreach (var i in formStormFieldNoList)
            {
                var mapList = list.FindAll(val => val.FieldName.ToUpper() == i.Value.ToUpper());
            
                foreach (var map in mapList)
                {
                    var propType = processor.Read_Document_Property_Type_ByID(Convert.ToInt32(i.Key));

                    if (propType == null)
                    {
                        continue;
                    }

                    var valueDisplayName = map.Value;

                    if (string.IsNullOrEmpty(valueDisplayName))
                    {
                        continue;
                    }

                    // The verbatim @"\n" is the two characters backslash and n, not a newline, so
                    // "ACME\nBETA" splits into "ACME" and "BETA". Empty pieces are dropped.
                    string[] lineList = valueDisplayName.Split(new string[] { @"\n" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string lineValue in lineList)
                    {
                        var values = new List<PropValueAndType>();

                        // For a detail type, the line is looked up as a sub value. Each of that
                        // value's parent property values is added with its own type, and the line
                        // itself is not added.
                        if (propType.IsPropertyDetailType())
                        {
                            var subValue = processor.Read_Document_Property_Value_ByDisplayName(propType.Type_ID, lineValue, false);

                            if (subValue == null)
                            {
                                continue;
                            }

                            var parentValues = processor.GetParentPropertyValuesFromSubPropertyValueId(subValue.Value_ID);

                            foreach(var pv in parentValues)
                            {
                                var pt = processor.Read_Document_Property_Type_ByID(pv.Property_Type_ID);
                                var valueFinal = new PropValueAndType(DesktopContextBase.CurrentSession, pv, pt);
                                values.Add(valueFinal);
                            }
                        }
                        else
                        {                 
                            var propertyValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
                            // Default DateTime.MinValue; it is only read on the DATETIME path,
                            // after a successful parse.
                            var dateValue = new DateTime();

                            if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                            {
                                string dateValueOrg = lineValue;

                                // A value of six or more characters with no '-', '/' or '\' is
                                // treated as compact yyyyMMdd and dashed before parsing, e.g.
                                // "20240315" becomes "2024-03-15". A shorter one is parsed as it is.
                                if (lineValue.Length >= 6 && !lineValue.Contains("-") && !lineValue.Contains("/") && !lineValue.Contains(@"\"))
                                {
                                    dateValueOrg = dateValueOrg.Insert(4, "-");
                                    dateValueOrg = dateValueOrg.Insert(7, "-");
                                }

                                try
                                {
                                    // Text that does not parse, or that falls outside
                                    // SqlDateTime's range, skips this line.
                                    dateValue = SqlDateTime.Parse(dateValueOrg).Value;
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                // Looks up an existing value of this type that matches the parsed
                                // date, using the session's date format.
                                propertyValueAndType = processor.Read_Document_Property_Value_And_Type_ByDateTime(propType.Type_ID, dateValue, false, DesktopContextBase.CurrentSession.DateTime_Format);
                            }
                            else
                            {
                                propertyValueAndType = processor.Read_Document_Property_Value_And_Type_ByDisplayName(propType.Type_ID, lineValue, false);
                            }

                            // With no stored value found, a value is built from the property
                            // type's fields. A date is given an ISO 8601 display name plus
                            // Value_DateTime, and any other type keeps the raw line text.
                            if (propertyValueAndType == null)
                            {
                                propertyValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
                                propertyValueAndType.Property_Type_Category = propType.Type_Category;
                                propertyValueAndType.Property_Type_Data_Type = propType.Type_Data_Type;
                                propertyValueAndType.Property_Type_ID = propType.Type_ID;
                                propertyValueAndType.Property_Type_Static = propType.Type_Static;
                                propertyValueAndType.Property_Type_System_Name = propType.Type_System_Name;

                                if (propertyValueAndType.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                                {
                                    propertyValueAndType.Value_Display_Name = dateValue.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                                    propertyValueAndType.Value_DateTime = dateValue;
                                }
                                else
                                {
                                    propertyValueAndType.Value_Display_Name = lineValue;
                                }
                            }

                            values.Add(propertyValueAndType);
                        }

                        foreach (var value in values)
                        {
                            // Duplicates are judged by type ID and an exact, case-sensitive
                            // display name across all mappings. Two SmartSoft fields mapped to
                            // type 5 that both yield "ACME" add one value, while "ACME" and "Acme"
                            // add two.
                            if (!result.Exists(val => val.Property_Type_ID == value.Property_Type_ID && val.Value_Display_Name == value.Value_Display_Name))
                            {
                                result.Add(value);
                            }
                        }
                    }
                }
            }

            return result;
        }
    }
}
