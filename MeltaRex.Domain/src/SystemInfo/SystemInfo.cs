using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using ZendaRex.Helper.Enums;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DbConnections;

namespace MeltaRex.Domain.SystemInfo
{
#if false // a repeat: EnumSystemInformationKey.cs is the copy built
    /// <summary>
    /// Setting keys are stored by name, so renaming a member breaks reading of rows already saved.
    /// None marks a missing or unknown key.
    /// </summary>
    public enum EnumSystemInformationKey { None, SearchFilter, BrowseFilter, Default_Doc_Node_Name, Default_Save_File_Type, Default_Print_Location,
        IndexWorkPlan,
        PreviewFileTypes,
        DocPreview_RenumberPageAfterPositionBy,
        Default_Global_PDF_Print_Position,
        DefaultDocumentPagesToPrintCount,
        DefaultTabletPort,
        LiveClient_XML_Filename,
        SearchSuggestionsPropertyList,
        Custom_System_Name,
        Custom_System_Logo,
        Custom_System_Logo_File_Name,
        LiveClient_Custom_XML_Filename,
        DefaultMaximumActiveSearchTreeGroups,
        Default_Doc_MinHeight,
        Default_Doc_ListView_RecordCount,
        Doc_Detail_Displayname_Display_MethodID,
        Doc_Preview_SearchMatches_ShowMode,
        Doc_ListView_AutoArrange,
        Doc_ListView_Grouping,
        Doc_ListView_StackingItems,
        Doc_ListView_CheckBoxes,
        Doc_ListView_ShowInGroups,
        Doc_ListView_View,
        Doc_ListView_SortOrder,
        Doc_ListView_CanMoveItems,
        Doc_List_BreadCrumbs_FoderPath_ShowFullPath,
        Doc_List_BreadCrumbs_Access,
        Doc_List_ColumnWidth,
        Doc_List_AccessRightsColumnHide,
        Doc_Tree_AccessRightsColumnHide,
        Doc_List_ConversionTypeColumnHide,
        Doc_Tree_ConversionTypeColumnHide,
        Doc_List_ProjectToolsMenuColumnHide,
        Doc_Tree_ProjectToolsMenuColumnHide,
        Doc_List_FolderPathColumnHide,
        Doc_Tree_FolderPathColumnHide,
        DocPreview_VisibleViewItems_PhysicalFileDate,
        DocPreview_VisibleViewItems_FileSize,
        DocPreview_VisibleViewItems_NoOfPages,
        DocPropView_MinWidth,
        DocPropView_MaxWidth,
        RecentSearch_SaveMax,
        SearchDefault_IgnorePunctuation,
        SearchDefault_Linked_Document,
        View_VisibleTabs_InformationTab,
        View_VisibleTabs_PreviewTab,
        View_VisibleTabs_AddResultsTab,
        Doc_List_Show_Properties_NumberOfLines,
    };
#endif

    /// <summary>
    /// A single key/value system setting, with static helpers that pack lists into the value
    /// string.
    /// </summary>
    public class SystemInfo
    {
        private MeltaRex.DataInterface.Objects.IDASystemInformation _System_Information;

        public SystemInfo(SessionBase session)
        {
            _System_Information = session.Factory.Create_Instance_IDA_System_Information();
        }


        public SystemInfo(DbConn conn)
        {
            _System_Information = conn.Factory.Create_Instance_IDA_System_Information();
        }

        internal SystemInfo(MeltaRex.DataInterface.Objects.IDASystemInformation systemInformation)
        {
            _System_Information = systemInformation;
        }

        internal MeltaRex.DataInterface.Objects.IDASystemInformation X_System_Information
        {
            get { return _System_Information; }
            set { _System_Information = value; }
        }

        public EnumSystemInformationKey Information_Key
        {
            get
            {
                // A stored name that matches no enum member reads as None.
                return ZendaRex.Helper.Enums.Helper.Get_Enum_ByName<EnumSystemInformationKey>(_System_Information.Information_Key, EnumSystemInformationKey.None);
            }
            set { _System_Information.Information_Key = value.ToString(); }
        }

        public String Information_Value
        {
            get { return _System_Information.Information_Value; }
            set { _System_Information.Information_Value = value; }
        }

        public bool IsValid_Read
        {
            get
            {
                if (this.Information_Key == EnumSystemInformationKey.None) return false; 

                return true;
            }
        }

        public bool IsValid_Save
        {
            get
            {
                if (this.Information_Key == EnumSystemInformationKey.None) return false;
               

                return true;
            }
        }

        /// <summary>
        /// Joins the types with spaces and upper-cases them, e.g. ["pdf","tif"] gives "PDF TIF". A
        /// null or empty list gives an empty string.
        /// </summary>
        public static String Generate_Preview_File_Type_Value(List<String> fileTypeList)
        {
            if (fileTypeList == null || fileTypeList.Count==0) return String.Empty;

            StringBuilder sBuilder = new StringBuilder();
            foreach (String fileType in fileTypeList)
            {
                if (sBuilder.Length > 0) sBuilder.Append(" "); //Separator
                sBuilder.Append(fileType);
            }

            return sBuilder.ToString().ToUpper();
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input. Text is split on single
        /// spaces, so two spaces in a row give an empty entry.
        /// </summary>
        public static List<String> Parse_Preview_File_Type_List(String fileTypeValue)
        {
            if (fileTypeValue == null || fileTypeValue == String.Empty) return null;
 
            String [] fields = fileTypeValue.Split(new char[] { ' ' });
            List<String> list = new List<String>(fields);
           
            return list;
        }

        /// <summary>
        /// Writes one isrequired element per type ID. Throws on a null list.
        /// </summary>
        public string Make_XML_From_IndexRequired(List<PropTypes.PropType> list)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("indexrequired");
            XmlElement section = doc.CreateElement("section");
            section.SetAttribute("name", "setting");

            XmlElement elem;
            foreach (PropTypes.PropType ptype in list)
            {
                elem = doc.CreateElement("isrequired");
                elem.SetAttribute("Type_ID", ptype.Type_ID.ToString());
                section.AppendChild(elem);
            }
          
            root.AppendChild(section);
            doc.AppendChild(root);

            return doc.OuterXml;
        }

        /// <summary>
        /// Null means empty input or no setting section, while an empty list means the section has
        /// no entries. A Type_ID that is not a number throws.
        /// </summary>
        public static List<int> Get_IndexRequired_From_XML(String xml)
        {
            if (xml == null || xml == String.Empty) return null;

            XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);

            XmlElement section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null) return null;

            // "//isrequired" searches the whole document, not only the section.
            XmlNodeList indexReqNodes = section.SelectNodes("//isrequired");
            List<int> rtnList = new List<int>();
            if (indexReqNodes.Count == 0) return rtnList;

            foreach (XmlElement elem in indexReqNodes)
            {
                int typeID = Convert.ToInt32(elem.GetAttribute("Type_ID"));
                rtnList.Add(typeID);

            }

            return rtnList;
        }


        public static String Make_XML_From_DisplayNameList(List<KeyValuePair<Int16, Int16>> list)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            XmlElement section = doc.CreateElement("section");
            section.SetAttribute("name", "setting");

            XmlElement elem;
            foreach (KeyValuePair<Int16, Int16> pair in list)
            {
                elem = doc.CreateElement("add");
                elem.SetAttribute("Type_ID", pair.Key.ToString());
                elem.SetAttribute("Order_ID", pair.Value.ToString());
                section.AppendChild(elem);
            }
                      
            root.AppendChild(section);
            doc.AppendChild(root);

            return doc.OuterXml;
        }

        /// <summary>
        /// Empty input gives an empty list, but a missing section gives null.
        /// </summary>
        public static List<KeyValuePair<Int16, Int16>> Get_DisplayNameList_From_XML(String xml)
        {
            List<KeyValuePair<Int16, Int16>> rtnList = new List<KeyValuePair<Int16, Int16>>();

            if (xml == null || xml == String.Empty) return rtnList;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);

            XmlElement section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null) return null;

            XmlNodeList nodes = section.SelectNodes("//add");
           
            if (nodes.Count == 0) return rtnList;

            foreach (XmlElement elem in nodes)
            {
                // Convert.ToInt16 throws on non-numeric text or values outside Int16.
                Int16 typeID = Convert.ToInt16(elem.GetAttribute("Type_ID"));
                Int16 orderID = Convert.ToInt16(elem.GetAttribute("Order_ID"));
                rtnList.Add(new KeyValuePair<Int16, Int16>(typeID,orderID));
                
            }

            // Sort List
            rtnList.Sort((KeyValuePair<short,short> first, KeyValuePair<short, short> second)  => first.Value.CompareTo(second.Value));

            return rtnList;
        }

        /// <summary>
        /// Throws if the list, or any key or value in it, is null.
        /// </summary>
        public static String Make_XML_From_KeyValuePair(List<KeyValuePair<String, String>> list)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("root");
            XmlElement section = doc.CreateElement("section");
            section.SetAttribute("name", "setting");

            XmlElement elem;
            foreach (KeyValuePair<String, String> pair in list)
            {
                elem = doc.CreateElement("add");
                elem.SetAttribute("Key", pair.Key.ToString());
                elem.SetAttribute("Value", pair.Value.ToString());
                section.AppendChild(elem);
            }

            root.AppendChild(section);
            doc.AppendChild(root);

            return doc.OuterXml;
        }

        public static List<KeyValuePair<String, String>> Get_KeyValue_From_XML(String xml)
        {
            List<KeyValuePair<String, String>> rtnList = new List<KeyValuePair<String, String>>();

            if (xml == null || xml == String.Empty) return rtnList;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);

            XmlElement section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null) return null;

            XmlNodeList nodes = section.SelectNodes("//add");

            if (nodes.Count == 0) return rtnList;

            foreach (XmlElement elem in nodes)
            {
                String Key = elem.GetAttribute("Key");
                String Value = elem.GetAttribute("Value");
                rtnList.Add(new KeyValuePair<String, String>(Key, Value));

            }

            // Sort List
            rtnList.Sort((KeyValuePair<String, String> first, KeyValuePair<String, String> second) => first.Value.CompareTo(second.Value));

            return rtnList;
        }

        
    }
}
