/*
 * Search wraps an IDASearch data object, either created by the factory or handed in, and exposes
 * its fields as pass-through properties with read and insert validity checks. Two static methods
 * convert a list of search criteria to and from an XML profile of the form
 * profile/section[@name='setting']/add, with one add element per criterion. Enum values are
 * written as numbers, except the data type, which is written by name. Get_Search_Criteria_From_XML
 * reads what GenerateXmlFromSearchCriteria writes, though absent optional end attributes come back
 * as empty strings, not null.
 */
using System;
using System.Xml;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using System.Collections.Generic;
using ZendaRex.Helper.Conversion;

namespace MeltaRex.Domain.Search
{
    public class Search
    {
        private IDASearch _Search;

        public Search(BLFactory factory)
        {
            _Search = factory.Create_Instance_IDA_Search();
        }

        internal Search(IDASearch securityRule)
        {
            _Search = securityRule;
        }

        /// <summary>
        /// Lets code inside the assembly read or swap the wrapped object; after a swap, every
        /// property reads and writes the new one.
        /// </summary>
        internal IDASearch X_Search
        {
            get { return _Search; }
            set { _Search = value; }
        }


        //PROPERTIES ===============================-
        public System.Int16 Search_ID
        {
            // No value is kept here: each property getter and setter goes straight to the wrapped
            // IDASearch.
            get { return _Search.Search_ID; }
            set { _Search.Search_ID = value; }
        }
        public System.Int16 User_ID_Creator
        {
            get { return _Search.User_ID_Creator; }
            set { _Search.User_ID_Creator = value; }
        }
        public System.String Search_Display_Name
        {
            get { return _Search.Search_Display_Name; }
            set { _Search.Search_Display_Name = value; }
        }
        public System.String Search_Summary
        {
            get { return _Search.Search_Summary; }
            set { _Search.Search_Summary = value; }
        }
        public System.String Search_Data_XML_Text
        {
            get { return _Search.Search_Data_XML_Text; }
            set { _Search.Search_Data_XML_Text = value; }
        }
        public System.String Search_Columns_XML_Text
        {
            get { return _Search.Search_Columns_XML_Text; }
            set { _Search.Search_Columns_XML_Text = value; }
        }
        public System.Int16 Search_Sort_Column_Id
        {
            get { return _Search.Search_Sort_Column_Id; }
            set { _Search.Search_Sort_Column_Id = value; }
        }
        public System.Byte Search_Sort_Order
        {
            get { return _Search.Search_Sort_Order; }
            set { _Search.Search_Sort_Order = value; }
        }


        //VALIDATION PROPERTIES ================================

        public bool IsValid_Read
        {
            get
            {
                // The Int16 ids are widened to Int32 for the check. IsValid_Insert below is the
                // same test without the Search_ID check.
                if (!InvalidValueConsts.IsValid_ID_Int32(Search_ID)) return false;
                else if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Creator)) return false;
                else if (Search_Data_XML_Text == string.Empty) return false;
                else if (Search_Display_Name == string.Empty) return false;
                else return true;
            }
        }
        public bool IsValid_Insert
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Creator)) return false;
                else if (Search_Data_XML_Text == string.Empty) return false;
                else if (Search_Display_Name == string.Empty) return false;
                else return true;
            }
        }



        public static string GenerateXmlFromSearchCriteria(List<SearchCriteria.SearchCriteria> listSearchCriteria)
        {
            // Builds the whole document in memory and returns its OuterXml; an empty list still
            // yields a profile with an empty setting section.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("profile");

            XmlElement xmlSection = xmlDoc.CreateElement("section");
            xmlSection.SetAttribute("name", "setting");

            foreach (SearchCriteria.SearchCriteria sc in listSearchCriteria)
            {
                XmlElement xmlChild = xmlDoc.CreateElement("add");

                xmlChild.SetAttribute("Property_Type_Category_ID", ((int)sc.Property_Type_Category).ToString());
                xmlChild.SetAttribute("PropertyTypeId", sc.Property_Type_ID.ToString());
                xmlChild.SetAttribute("Property_Type_System_Name", sc.Property_Type_System_Name);
                // Enum ToString writes the data type's name, which Enum.Parse reads back on load.
                xmlChild.SetAttribute("Property_Type_Data_Type", sc.Property_Type_Data_Type.ToString());
                xmlChild.SetAttribute("Operator", sc.Operator);
                xmlChild.SetAttribute("Value", sc.Value);
                xmlChild.SetAttribute("ValueSearchBy", ((int)sc.ValueSearchByType).ToString());
                xmlChild.SetAttribute("JoinOperation", ((int)sc.JoinOperation).ToString());


                // The two end attributes are written only when they are not null, so ordinary
                // criteria carry no end attributes.
                if (sc.TextDateSearchEndValue != null)
                    xmlChild.SetAttribute("TextDateSearchEndValue", sc.TextDateSearchEndValue);

                if (sc.TextDateSearchEndOperator != null)
                    xmlChild.SetAttribute("TextDateSearchEndOperator", sc.TextDateSearchEndOperator);

                xmlSection.AppendChild(xmlChild);
            }


            root.AppendChild(xmlSection);
            xmlDoc.AppendChild(root);

            return xmlDoc.OuterXml;


        }


        public static List<SearchCriteria.SearchCriteria> Get_Search_Criteria_From_XML(Context.SessionBase session, string xml)
        {
            var list = new List<SearchCriteria.SearchCriteria>();

            if (string.IsNullOrEmpty(xml))
                return list;
            var doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external entities or DTDs named in the
            // text; malformed XML still throws XmlException.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // A missing setting section, or a section with no add elements, gives an empty list
            // rather than an error.
            XmlElement section = (XmlElement)doc.SelectSingleNode("//section[@name='setting']");
            if (section == null)
                return list;
            XmlNodeList nodes = section.SelectNodes("//add");
            if (nodes != null && nodes.Count == 0)
                return list;


            foreach (XmlElement node in nodes)
            {
                SearchCriteria.SearchCriteria sc = new SearchCriteria.SearchCriteria(session);
                // Numeric attributes are read with InvalidValueInt32, InvalidValueInt16 and, for
                // JoinOperation below, 1 passed as fallback values.
                sc.Property_Type_Category = (PropCategoryEnums.EnumSearchPropertyCategory)ConversionHelper.GetInt32FromObject(node.GetAttribute("Property_Type_Category_ID"), InvalidValueConsts.InvalidValueInt32);
                sc.Property_Type_ID = ConversionHelper.GetInt16FromObject(node.GetAttribute("PropertyTypeId"), InvalidValueConsts.InvalidValueInt16);
                sc.Property_Type_System_Name = node.GetAttribute("Property_Type_System_Name");
                // Enum.Parse throws when the data type attribute is absent, because GetAttribute
                // then returns an empty string.
                sc.Property_Type_Data_Type = (PropType.PropertyDataTypeEnum)Enum.Parse(typeof(PropType.PropertyDataTypeEnum), node.GetAttribute("Property_Type_Data_Type"));
                sc.Operator = node.GetAttribute("Operator");
                sc.Value = node.GetAttribute("Value");
                // A blank ValueSearchBy counts as 0; any other non-numeric text makes int.Parse
                // throw.
                var valueSearchByRaw = string.IsNullOrWhiteSpace(node.GetAttribute("ValueSearchBy")) ? "0" : node.GetAttribute("ValueSearchBy");
                sc.ValueSearchByType = (ValueSearchByTypeEnum)int.Parse(valueSearchByRaw);

                // GetAttribute yields an empty string for an absent attribute, so these end fields
                // are never null after loading.
                sc.TextDateSearchEndOperator = node.GetAttribute("TextDateSearchEndOperator");
                sc.TextDateSearchEndValue = node.GetAttribute("TextDateSearchEndValue");

                sc.JoinOperation = (SearchCriteria.SearchCriteria.EnumJoinOperation)(ConversionHelper.GetInt32FromObject(node.GetAttribute("JoinOperation"), 1));

                list.Add(sc);
            }

            // A first criterion with join NONE is read as AND; later criteria keep their stored
            // join.
            if (list.Count > 0)
                if (list[0].JoinOperation == SearchCriteria.SearchCriteria.EnumJoinOperation.NONE)
                    list[0].JoinOperation = SearchCriteria.SearchCriteria.EnumJoinOperation.AND;


            return list;
        }
    }
}
