/*
 * Holds a user group's profile. The ID, XML text and UI config file bytes and stream pass straight
 * through to a wrapped IDAUserGroupProfile, while the theme and main-form settings live only in
 * this class. Make_Profile_XML_Text writes those settings into the XML text and Parse_Profile
 * reads them back, so settings and text agree only after one of those calls. IsValid_Save builds
 * the XML when none is set yet. Both constructors reset the settings to null or the Int32 invalid
 * marker, and only the public one also resets Group_ID.
 */
using System;
using System.IO;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.DataInterface.Objects;
using System.Xml;

namespace MeltaRex.Domain.UserGroupProfile
{
    public class UserGroupProfile 
    {
        private IDAUserGroupProfile _Group_Profile;

        public UserGroupProfile(BLFactory factory)
        {
            _Group_Profile = factory.Create_Instance_IDA_User_Group_Profile();

            // Starting invalid keeps IsValid_Read and IsValid_Save false until a real group ID is
            // set.
            this.Group_ID = InvalidValueConsts.InvalidValueInt32;
            this.Theme_Type = null;
            this.Theme_Name = null;
            this.Form_Main_Default_Size_Type = null;
            this.Form_Main_Default_Width = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Height = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Top = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Left = InvalidValueConsts.InvalidValueInt32;
        }

        internal UserGroupProfile(IDAUserGroupProfile groupProfile)
        {
            _Group_Profile = groupProfile;

            // The wrapped object's ID and XML text are kept as loaded, but the settings are not
            // parsed from it, so call Parse_Profile to fill them.
            this.Theme_Type = null;
            this.Theme_Name = null;
            this.Form_Main_Default_Size_Type = null;
            this.Form_Main_Default_Width = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Height = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Top = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Left = InvalidValueConsts.InvalidValueInt32;
        }

        /// <summary>
        /// Replacing the wrapped object does not refresh the theme and form settings, which keep
        /// their old values until Parse_Profile runs.
        /// </summary>
        internal IDAUserGroupProfile X_Group_Profile
        {
            get { return _Group_Profile; }
            set { _Group_Profile = value; }
        }

         public int Group_ID
        {
            get { return _Group_Profile.Group_ID; }
            set { _Group_Profile.Group_ID = value; }
        }

        public String Group_Profile_XML_Text
        {
            get { return _Group_Profile.Group_Profile_XML_Text; }
            set { _Group_Profile.Group_Profile_XML_Text = value; }
        }

        public Byte[] Group_UI_Config_File
        {
            get { return _Group_Profile.Group_UI_Config_File; }
            set { _Group_Profile.Group_UI_Config_File = value; }
        }

        public System.IO.Stream Group_UI_Config_File_Stream
        {
            get { return _Group_Profile.Group_UI_Config_File_Stream; }
            set { _Group_Profile.Group_UI_Config_File_Stream = value; }
        }

        public bool IsValid_Read
        {
            get
            {
                if (InvalidValueConsts.IsValid_ID_Int32(this.Group_ID) == false) return false;

                return true;
            }
        }

        public bool IsValid_Save
        {
            get
            {
                if(InvalidValueConsts.IsValid_ID_Int32(this.Group_ID)==false)return false;

                // Builds XML only when the text is null. An existing text, even an empty or
                // outdated one, is kept, so after changing settings call Make_Profile_XML_Text
                // first. This getter writes Group_Profile_XML_Text as a side effect.
                if(Group_Profile_XML_Text==null)this.Make_Profile_XML_Text();
                return true;
            }
        }

        /// <summary>
        /// These settings are kept only in this object and reach storage only through the XML text.
        /// </summary>
        public String Theme_Type { get; set; }
        public String Theme_Name { get; set; }

        public String Form_Main_Default_Size_Type { get; set; }
        public int Form_Main_Default_Width { get; set; }
        public int Form_Main_Default_Height { get; set; }
        public int Form_Main_Default_Top { get; set; }
        public int Form_Main_Default_Left { get; set; }
       

        /// <summary>
        /// Always overwrites Group_Profile_XML_Text with a profile root holding a theme section of
        /// seven add elements and an empty layout section. For example, width 800 gives an add with
        /// name Form_Main_Default_Width and value "800", and an unset number is written as the
        /// invalid marker's text.
        /// </summary>
        public void Make_Profile_XML_Text()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement root = doc.CreateElement("profile");

            // Theme Settings
            XmlElement themeSection = doc.CreateElement("section");
            themeSection.SetAttribute("name", "theme");

            XmlElement field = doc.CreateElement("add");

            field.SetAttribute("name", "Theme_Type");
            field.SetAttribute("value", this.Theme_Type);
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Theme_Name");
            field.SetAttribute("value", this.Theme_Name);
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Form_Main_Default_Size_Type");
            field.SetAttribute("value", this.Form_Main_Default_Size_Type);
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Form_Main_Default_Width");
            field.SetAttribute("value", this.Form_Main_Default_Width.ToString());
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Form_Main_Default_Height");
            field.SetAttribute("value", this.Form_Main_Default_Height.ToString());
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Form_Main_Default_Top");
            field.SetAttribute("value", this.Form_Main_Default_Top.ToString());
            themeSection.AppendChild(field);

            field = doc.CreateElement("add");
            field.SetAttribute("name", "Form_Main_Default_Left");
            field.SetAttribute("value", this.Form_Main_Default_Left.ToString());
            themeSection.AppendChild(field);


            root.AppendChild(themeSection);

            // Layout Settings
            XmlElement layoutSection = doc.CreateElement("section");
            layoutSection.SetAttribute("name", "layout");

            root.AppendChild(layoutSection);


            // Save
            doc.AppendChild(root);
            this.Group_Profile_XML_Text = doc.OuterXml;
        }

        /// <summary>
        /// Resets every setting first, so a false return leaves them at null or the invalid marker
        /// rather than at old values. It returns false for null or empty text, a missing theme
        /// section or no add elements, while malformed XML makes LoadXml throw.
        /// </summary>
        public bool Parse_Profile()
        {
            this.Theme_Type = null;
            this.Theme_Name = null;
            this.Form_Main_Default_Size_Type = null;
            this.Form_Main_Default_Width = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Height = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Top = InvalidValueConsts.InvalidValueInt32;
            this.Form_Main_Default_Left = InvalidValueConsts.InvalidValueInt32;

            if (Group_Profile_XML_Text == null || Group_Profile_XML_Text == String.Empty) return false;

            XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(Group_Profile_XML_Text);

            XmlElement themeSection = (XmlElement)doc.SelectSingleNode("//section[@name='theme']");
            if(themeSection==null)return false;           

            // "//add" searches the whole document from its root, not only the theme section, so
            // add elements in other sections are read too when their names match.
            XmlNodeList fields = themeSection.SelectNodes("//add");
            if (fields.Count == 0) return false;

            String fieldName;
            String fieldValue;
            foreach (XmlElement elem in fields)
            {
                fieldName = elem.GetAttribute("name");
                fieldValue = elem.GetAttribute("value");

                // Unknown names are ignored, and a repeated name overwrites the earlier value, so
                // the last one wins.
                switch (fieldName)
                {
                    case "Theme_Type":
                        this.Theme_Type = fieldValue;
                        break;
                    case "Theme_Name":
                        this.Theme_Name = fieldValue;
                        break;
                    case "Form_Main_Default_Size_Type":
                        this.Form_Main_Default_Size_Type = fieldValue;
                        break;
                    case "Form_Main_Default_Width":
                        // The second argument is the same invalid marker the reset above used.
                        this.Form_Main_Default_Width = ConversionHelper.GetInt32FromObject(fieldValue, InvalidValueConsts.InvalidValueInt32);
                        break;
                    case "Form_Main_Default_Height":
                        this.Form_Main_Default_Height = ConversionHelper.GetInt32FromObject(fieldValue, InvalidValueConsts.InvalidValueInt32);
                        break;
                    case "Form_Main_Default_Top":
                        this.Form_Main_Default_Top = ConversionHelper.GetInt32FromObject(fieldValue, InvalidValueConsts.InvalidValueInt32);
                        break;
                    case "Form_Main_Default_Left":
                        this.Form_Main_Default_Left = ConversionHelper.GetInt32FromObject(fieldValue, InvalidValueConsts.InvalidValueInt32);
                        break;
                }
            }
 
            // True once any add element was found, even if no name matched, in which case every
            // setting stays reset.
            return true;
        }


    }//End of Class
}//End of NameSpace
