/*
 * Writes a document's property values to an .ioxml file next to an exported file, and reads such a
 * file back onto a document. Export loads every property type into the static _types list, builds
 * an "Index" DataTable with ten text columns, adds one row per property, and saves it with
 * DataTable.WriteXml. Import reads the first table of the XML, skips rows with blank values, and
 * resolves each row's property type by system name and category. If the type is missing, the user
 * is asked whether to create it, and then the value is added to the document. AddPropertyRow reads
 * _types, so it depends on CreatePropertyXmlFile having filled it first.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

#endregion

namespace MeltaRex.Domain.IoXml
{
    public class IoxmlManager
    {
        /// <summary>
        /// Static list shared by every call. Each export reloads it. AddPropertyRow takes each
        /// row's ordering and static flag from here, so it is only filled once
        /// CreatePropertyXmlFile has run.
        /// </summary>
        private static TList<DocumentPropertyType> _types;

        public static void CreatePropertyXmlFile(Doc documentInfo, string fileOutPath, bool isOnlyExportUserDefinfed)
        {
            var dps = new DocumentPropertyTypeService();
            // This must run before AddPropertiesToTable, because each row added there looks up its
            // type in _types.
            _types = dps.GetAll();

            var dt = CreateXmlTable();
            AddPropertiesToTable(documentInfo, isOnlyExportUserDefinfed, dt);

            // The XML goes beside fileOutPath under the same base name, with the extension changed
            // to .ioxml.
            var ioxmlPath = IoXml.GetIoXmlPath(fileOutPath);

            dt.WriteXml(ioxmlPath);
        }

        private static void AddPropertiesToTable(Doc documentInfo, bool isOnlyExportUserDefinfed, DataTable dt)
        {
            // User-defined mode adds the user-defined properties, then the summary row, then the
            // title row, each only if found. The other mode exports every property without
            // sub-properties, minus the ignored ones.
            if (isOnlyExportUserDefinfed)
            {
                AddProperties(documentInfo.PropValueAndTypeUserDefined, dt);
                AddDocumentSummary(documentInfo, dt);
                AddDocumentTitle(documentInfo, dt);
            }
            else
            {
                AddProperties(documentInfo.PropValueAndTypeWithoutSubProperty, dt);
            }
        }

        private static DataTable CreateXmlTable()
        {
            // "Index" becomes the element name of each row in the written XML. Add(name) with no
            // type makes string columns, so every value is stored as text and parsed back on
            // import.
            var dt = new DataTable("Index");

            dt.Columns.Add("TypeId");
            dt.Columns.Add("TypeSystemName");
            dt.Columns.Add("TypeDisplayName");
            dt.Columns.Add("TypeCategory");
            dt.Columns.Add("TypeDataType");
            dt.Columns.Add("TypeOrdering");
            dt.Columns.Add("TypeIsStatic");
            dt.Columns.Add("ValueId");
            dt.Columns.Add("Value");
            dt.Columns.Add("ToolTip");
            return dt;
        }

        private static void AddProperties(List<PropValueAndType> indexes, DataTable dt)
        {
            foreach (var index in indexes)
            {
                if (IsPropertyIsIgnored(index))
                    continue;
                AddPropertyRow(dt, index);
            }
        }

        /// <summary>
        /// Only DocumentInfo properties with one of these three system names are skipped; the same
        /// names in another category are still exported. AddDocumentTitle and AddDocumentSummary
        /// call AddPropertyRow directly and so bypass this filter.
        /// </summary>
        private static bool IsPropertyIsIgnored(PropValueAndType index)
        {
            if (index.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo
                && index.Property_Type_System_Name == "Document_ID")
                return true;

            if (index.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo
                && index.Property_Type_System_Name == "Document_Locked_By_DisplayName")
                return true;

            if (index.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo
                && index.Property_Type_System_Name == "Document_Locked_By_UserID")
                return true;

            return false;
        }

        private static void AddPropertyRow(DataTable dt, PropValueAndType index)
        {
            // Matches on type ID. The ordering and static flag read below come from this match, so
            // the property's type must be present in _types.
            var type = _types.Find(val => val.PropertyTypeId == index.Property_Type_ID);
            var dr = dt.NewRow();

            dr["TypeId"] = index.Property_Type_ID;
            dr["TypeSystemName"] = index.Property_Type_System_Name;
            dr["TypeDisplayName"] = index.Property_Type_Display_Name;
            // Enums are written by name through ToString, which lets the import rebuild them with
            // Enum.Parse.
            dr["TypeCategory"] = index.Property_Type_Category.ToString();
            dr["TypeDataType"] = index.Property_Type_Data_Type.ToString();
            dr["TypeOrdering"] = type.PropertyTypeOrdering.ToString();
            dr["TypeIsStatic"] = type.PropertyTypeStatic.ToString();
            dr["ValueId"] = index.Value_ID.ToString();
            // The display name, not the ID, is written as the value, and the import later adds it
            // back to the document as text.
            dr["Value"] = index.Value_Display_Name.ToString();
            // A null tooltip is written as an empty string.
            dr["ToolTip"] = index.ToolTip != null ? index.ToolTip.ToString() : string.Empty;

            dt.Rows.Add(dr);
        }

        private static void AddDocumentTitle(Doc documentInfo, DataTable dt)
        {
            // Searches the full PropValueAndTypes list, not the user-defined one, so the title can
            // be exported in user-defined mode. If there is no title, no row is added.
            var index = documentInfo.PropValueAndTypes.Find(val =>
                val.Property_Type_System_Name == "Document_Title" &&
                val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo);
            if (index == null)
                return;

            AddPropertyRow(dt, index);
        }

        private static void AddDocumentSummary(Doc documentInfo, DataTable dt)
        {
            var index = documentInfo.PropValueAndTypes.Find(val =>
                val.Property_Type_System_Name == "Document_Summary" &&
                val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo);
            if (index == null)
                return;

            AddPropertyRow(dt, index);
        }

        /// <summary>
        /// Imports an .ioxml file onto a document. A missing file returns quietly. Any exception
        /// from reading, parsing or adding stops the remaining rows and is reported as an
        /// information message that names the document's original file.
        /// </summary>
        public static void LoadIndexXmlFile(SessionBase session, string xmlPath, Doc document)
        {
            try
            {
                if (!File.Exists(xmlPath))
                    return;

                var ds = Utility.GetDataSetFromXmlFile(xmlPath);
                AddPropertiesFromXmlFile(session, document, ds);
            }
            catch (Exception ex)
            {
                // If UiController is null, the error is dropped without any message.
                session.UiController?.Show_Information("Cannot load ioxml file for: " +
                                                       Path.GetFileName(document.Original_File_Name) +
                                                       " - error: " + ex.Message);
            }
        }

        private static void AddPropertiesFromXmlFile(SessionBase session, Doc document, DataSet ds)
        {
            var dm = new BLDocumentManager(session);

            // Only the first table of the data set is read. Rows are handled in file order, one at
            // a time.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Trim makes whitespace-only values count as empty, and such rows are skipped
                // before any type lookup.
                var value = row["Value"].ToString().Trim();
                if (string.IsNullOrEmpty(value))
                    continue;

                var idxTypeCategory = row["TypeCategory"].ToString();

                // The category name written on export is parsed back. An unknown name throws,
                // which ends the whole import through the catch in LoadIndexXmlFile.
                var category =
                    (PropType.EnumPropertyCategory)Enum.Parse(typeof(PropType.EnumPropertyCategory), idxTypeCategory);

                var typeSystemName = row["TypeSystemName"].ToString();
                // Static_Type_Enum.ALL lets both static and non-static types match. Only the
                // system name and category take part in the match; the display name does not.
                var type = dm.Read_Document_Property_Type_BySystemName_FromCache(typeSystemName,
                    PropType.Static_Type_Enum.ALL, category);
                if (type == null)
                {
                    var idxTypeDisplayName = row["TypeDisplayName"].ToString();

                    // The data type is parsed before the user is asked, so a bad value aborts the
                    // import even if the user would have answered No.
                    var idxDataType =
                        (PropType.PropertyDataTypeEnum)Enum.Parse(typeof(PropType.PropertyDataTypeEnum),
                            row["TypeDataType"].ToString());

                    var idxDataTypeOrdering = row["TypeOrdering"].ToString();

                    var idxDataTypeIsStatic = row["TypeIsStatic"].ToString();
                    // A modal question is shown for each row whose type is missing. Answering No
                    // skips just that row.
                    var res1 =
                        MessageBox.Show(
                            @"Type: " + idxTypeDisplayName +
                            @" does not exist in this database. Do you wish to create it?",
                            MessageStrings.Application_Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res1 == DialogResult.Yes)
                    {
                        // The initial STATIC value is always replaced by one of the two branches
                        // below.
                        var staticType = PropType.Static_Type_Enum.STATIC;

                        // bool.Parse accepts the "True"/"False" text that bool.ToString wrote on
                        // export. Other text throws.
                        if (bool.Parse(idxDataTypeIsStatic))
                            staticType = PropType.Static_Type_Enum.STATIC;
                        else
                            staticType = PropType.Static_Type_Enum.NON_STATIC;

                        string txt;
                        // The new type gets the exported display name, data type, ordering and
                        // static flag, plus black as its ARGB colour string. Any message returned
                        // in txt is shown as a warning and that row's value is skipped.
                        type = dm.ReadOrInsertDocumentPropertyType(typeSystemName, idxTypeDisplayName, null, idxDataType,
                            int.Parse(idxDataTypeOrdering),
                            null, staticType, category, System.Drawing.Color.Black.ToArgb().ToString(), 0,
                            out txt);

                        if (!string.IsNullOrWhiteSpace(txt))
                        {
                            session.UiController?.Show_Warning(txt);
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // Reached with either the cached type or the newly created one. Its Type_ID is
                // narrowed to int for the call.
                document.AddPropertyToDocumentInfo(session, value, (int)type.Type_ID, true, false);
            }
        }

        /// <summary>
        /// Returns null when no parent name is given. It throws when a non-blank name has no cached
        /// type in the given category.
        /// </summary>
        private static PropType GetParentType(SessionBase session, string parentTypeSystemName,
            PropType.EnumPropertyCategory category)
        {
            var dm = new BLDocumentManager(session);
            PropType parentType = null;
            if (!string.IsNullOrWhiteSpace(parentTypeSystemName))
            {
                parentType = dm.Read_Document_Property_Type_BySystemName_FromCache(parentTypeSystemName,
                    PropType.Static_Type_Enum.ALL,
                    category);

                if (parentType == null)
                    throw new Exception("Parent property type not found when importing");
            }

            return parentType;
        }
    }
}
