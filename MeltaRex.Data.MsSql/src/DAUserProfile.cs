/*
 * Carries one user's profile row: a 16-bit user ID and seven XML text columns for profile,
 * settings and UI layout. Only the ID is required, since IsValid_Read and IsValid_Save check
 * nothing else. Any XML column may therefore be SQL NULL and read back as a null string. Internal
 * X_ properties give data-access code the raw SqlTypes values, and public properties expose the
 * same fields as CLR types.
 */
using System;
using System.Data.SqlTypes;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for UserProfile
    /// </summary>
    public class DAUserProfile : IDAUserProfile
    {
        #region Declarations

        private SqlString _User_Additional_TakeUp_Folders_XML_Text;
        /// <summary>
        /// This has the same 16-bit width as the user ID in DAUserInfo, so public User_ID is a
        /// short.
        /// </summary>
        private SqlInt16 _User_ID;
        private SqlString _User_Profile_XML_Text;
        private SqlString _User_UI_Document_View_Header_XML_Text;
        private SqlString _User_UI_Form_XML_Text;
        private SqlString _User_UI_Search_Header_XML_Text;
        private SqlString _UserUiMenuLayoutXmlText;
        private SqlString _User_Settings_XML;

        #endregion Declarations
        
        #region Mapping

        internal SqlInt16 X_User_ID
        {
            get { return _User_ID; }
            set { _User_ID = value; }
        }

        internal SqlString X_User_Settings_XML
        {
            get { return _User_Settings_XML; }
            set { _User_Settings_XML = value; }
        }

        internal SqlString X_User_Profile_XML_Text
        {
            get { return _User_Profile_XML_Text; }
            set { _User_Profile_XML_Text = value; }
        }

        internal SqlString X_User_UI_Form_XML_Text
        {
            get { return _User_UI_Form_XML_Text; }
            set { _User_UI_Form_XML_Text = value; }
        }

        internal SqlString X_User_UI_Search_Header_XML_Text
        {
            get { return _User_UI_Search_Header_XML_Text; }
            set { _User_UI_Search_Header_XML_Text = value; }
        }

        internal SqlString X_UserUiMenuLayoutXmlText
        {
            get { return _UserUiMenuLayoutXmlText; }
            set { _UserUiMenuLayoutXmlText = value; }
        }

        internal SqlString X_User_UI_Document_View_Header_XML_Text
        {
            get { return _User_UI_Document_View_Header_XML_Text; }
            set { _User_UI_Document_View_Header_XML_Text = value; }
        }

        internal SqlString X_User_Additional_TakeUp_Folders_XML_Text
        {
            get { return _User_Additional_TakeUp_Folders_XML_Text; }
            set { _User_Additional_TakeUp_Folders_XML_Text = value; }
        }

        /// <summary>
        /// Only the ID is tested, so a row with every XML column NULL still counts as a valid read.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_User_ID.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// A save also needs only the ID. For example, ID 12 with no XML set passes.
        /// </summary>
        internal bool IsValid_Save //DataAccessInfo
        {
            get 
            {
                if (X_User_ID.IsNull) 
                { 
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Throws SqlNullValueException while the ID is SQL NULL, a state that both IsValid checks
        /// rule out.
        /// </summary>
        public short User_ID
        {
            get { return _User_ID.Value; }
            set { _User_ID = value; }
        }

        /// <summary>
        /// Each XML property returns null for SQL NULL and stores SqlString.Null for a null string.
        /// To clear a column, set it to null: an empty string stays non-null.
        /// </summary>
        public string User_Settings_XML
        {
            get { return _User_Settings_XML.IsNull ? null : _User_Settings_XML.Value; }
            set { _User_Settings_XML = value; }
        }

        public string User_Profile_XML_Text
        {
            get { return _User_Profile_XML_Text.IsNull ? null : _User_Profile_XML_Text.Value; }
            set { _User_Profile_XML_Text = value; }
        }

        public string User_UI_Form_XML_Text
        {
            get { return _User_UI_Form_XML_Text.IsNull ? null : _User_UI_Form_XML_Text.Value; }
            set { _User_UI_Form_XML_Text = value; }
        }

        public string User_UI_Search_Header_XML_Text
        {
            get { return _User_UI_Search_Header_XML_Text.IsNull ? null : _User_UI_Search_Header_XML_Text.Value; }
            set { _User_UI_Search_Header_XML_Text = value; }
        }

        public string UserUiMenuLayoutXmlText
        {
            get { return _UserUiMenuLayoutXmlText.IsNull ? null : _UserUiMenuLayoutXmlText.Value; }
            set { _UserUiMenuLayoutXmlText = value; }
        }

        public string User_UI_Document_View_Header_XML_Text
        {
            get { return _User_UI_Document_View_Header_XML_Text.IsNull ? null : _User_UI_Document_View_Header_XML_Text.Value; }
            set { _User_UI_Document_View_Header_XML_Text = value; }
        }

        /// <summary>
        /// The string is passed through as is; this class does no XML parsing or checking.
        /// </summary>
        public string User_Additional_TakeUp_Folders_XML_Text
        {
            get { return _User_Additional_TakeUp_Folders_XML_Text.IsNull ? null : _User_Additional_TakeUp_Folders_XML_Text.Value; }
            set { _User_Additional_TakeUp_Folders_XML_Text = value; }
        }


        #endregion Mapping
    }
}
