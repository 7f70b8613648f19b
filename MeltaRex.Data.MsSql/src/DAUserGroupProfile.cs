/*
 * Carries a group's profile row: an ID, XML text and an optional binary UI config file held as
 * SqlBytes. The file can be set or read as a byte array or as a stream. Both views share one
 * field, so setting either one replaces the other. IsValid_Save both validates and, when it
 * passes, turns a never-assigned file field into SqlBytes.Null, so later code can test IsNull
 * without meeting a null reference.
 */
using System;
using System.Data.SqlTypes;
using System.IO;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Data Access Object for UserGroupProfile
    /// </summary>
    public class DAUserGroupProfile : IDAUserGroupProfile
    {
        #region Declarations

        private SqlInt32 _Group_ID;
        private SqlString _Group_Profile_XML_Text;
        /// <summary>
        /// SqlBytes is a class, not a struct, so this field starts as a null reference rather than
        /// as SQL NULL, and every reader below checks for both.
        /// </summary>
        private SqlBytes _Group_UI_Config_File;

        #endregion Declarations

        #region Mapping

        internal SqlInt32 X_Group_ID
        {
            get { return _Group_ID; }
            set { _Group_ID = value; }
        }

        internal SqlString X_Group_Profile_XML_Text
        {
            get { return _Group_Profile_XML_Text; }
            set { _Group_Profile_XML_Text = value; }
        }

        internal SqlBytes X_Group_UI_Config_File
        {
            get { return _Group_UI_Config_File; }
            set { _Group_UI_Config_File = value; }
        }

        /// <summary>
        /// A read needs the ID and the XML text; the config file may be absent.
        /// </summary>
        internal bool IsValid_Read //DataAccessInfo
        {
            get
            {

                if (X_Group_ID.IsNull)
                {
                    return false;
                }

                if (X_Group_Profile_XML_Text.IsNull)
                {
                    return false;
                }

                return true;
            }
        }

        internal bool IsValid_Save //DataAccessInfo
        {
            get 
            {
                if (X_Group_ID.IsNull) 
                { 
                    return false;
                }

                if (X_Group_Profile_XML_Text.IsNull) 
                { 
                    return false;
                }

                // This runs only after both required checks pass, so a failing call leaves a null
                // field unchanged.
                if (X_Group_UI_Config_File == null) 
                { 
                    X_Group_UI_Config_File = SqlBytes.Null;
                }

                return true;
            }
        }

        public int Group_ID
        {
            get { return _Group_ID.Value; }
            set { _Group_ID = value; }
        }

        public string Group_Profile_XML_Text
        {
            get { return _Group_Profile_XML_Text.IsNull ? null : _Group_Profile_XML_Text.Value; }
            set { _Group_Profile_XML_Text = value; }
        }

        /// <summary>
        /// A field never assigned reads as null, as SQL NULL does.
        /// </summary>
        public byte[] Group_UI_Config_File
        {
            get {
                if (_Group_UI_Config_File == null || _Group_UI_Config_File.IsNull)
                    return null;

                return _Group_UI_Config_File.Value; }
            set {
                if (value == null)
                    _Group_UI_Config_File = SqlBytes.Null;
                else
                    _Group_UI_Config_File = new SqlBytes(value); }
        }

        /// <summary>
        /// Wraps the same field as Group_UI_Config_File. Assigning a stream here replaces any byte
        /// array set before, and assigning a null stream stores SqlBytes.Null.
        /// </summary>
        public Stream Group_UI_Config_File_Stream
        {
            get {
                if (_Group_UI_Config_File == null || _Group_UI_Config_File.IsNull)
                    return null;

                return _Group_UI_Config_File.Stream; }
            set {
                if (value == null)
                    _Group_UI_Config_File = SqlBytes.Null;
                else
                    _Group_UI_Config_File = new SqlBytes(value); }
        }


        #endregion Mapping
    }
}
