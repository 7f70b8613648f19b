/*
 * Inserts one property value after normalising its text. The constructors copy the session, the
 * current user ID and the index-value-logging flag, together with the value, its data type and an
 * optional casing rule. Execute trims the text, applies the casing and parses the result into the
 * typed value for the data type, throwing if parsing fails. It then inserts the inner record and
 * stores the returned key as Value_ID, which GetPropValue then exposes.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValueInserter
    {
        #region Private Fields

        private readonly string _dateTimeFormat;
        /// <summary>
        /// This and the logging flag are copied when the object is built, so later changes on the
        /// session do not reach this instance.
        /// </summary>
        private short _currentUserId;
        private PropType.PropertyDataTypeEnum _dataType;
        private bool _isIndexValueLoggingOn;
        private SessionBase _session;

        #endregion

        private PropValue _propValue = null;
        /// <summary>
        /// Constructors without a casing argument leave this as None, so Execute only trims.
        /// </summary>
        private TextCasingEnumList _textCasingEnumList = TextCasingEnumList.None;
 
        public PropValueInserter(SessionBase session, PropValueAndType propertyValueAndType)
        {
            this._session = session;
            _currentUserId = session.Current_User_ID;
            _isIndexValueLoggingOn = session.IsIndexValueLoggingOn;
            _propValue = propertyValueAndType;
            _dataType = propertyValueAndType.Property_Type_Data_Type;
        }

        /// <summary>
        /// Builds a new PropValue from the raw text and the type's ID, then chains to the
        /// four-argument constructor with no casing.
        /// </summary>
        public PropValueInserter(SessionBase session, string value, PropType propType)
            : this(session, new PropValue(session, value, propType.Type_ID), propType.Type_Data_Type,
                TextCasingEnumList.None)
        {
        }

        public PropValueInserter(SessionBase session, PropValueAndType propertyValueAndType,
            TextCasingEnumList textCasingEnumList)
        {
            this._session = session;
            _currentUserId = session.Current_User_ID;
            _isIndexValueLoggingOn = session.IsIndexValueLoggingOn;
            _propValue = propertyValueAndType;
            _dataType = propertyValueAndType.Property_Type_Data_Type;
            this._textCasingEnumList = textCasingEnumList;
        }

        public PropValueInserter(SessionBase dbConn, PropValue propertyValue, PropType.PropertyDataTypeEnum dataType,
            TextCasingEnumList textCasingEnumList)
        {
            this._session = dbConn;
            _currentUserId = dbConn.Current_User_ID;
            _isIndexValueLoggingOn = dbConn.IsIndexValueLoggingOn;
            _propValue = propertyValue;
            _dataType = dataType;
            this._textCasingEnumList = textCasingEnumList;
        }

        public PropValueInserter(SessionBase dbConn, PropValue propertyValue, PropType.PropertyDataTypeEnum dataType)
        {
            this._session = dbConn;
            _currentUserId = dbConn.Current_User_ID;
            _isIndexValueLoggingOn = dbConn.IsIndexValueLoggingOn;
            _propValue = propertyValue;
            _dataType = dataType;
        }

        #region Public methods

        public PropValue GetPropValue()
        {
            return this._propValue;
        }
        #endregion

        public void Execute()
        {
            var bLDocumentManager = new BLDocumentManager(this._session);

            // A null display name skips the trim. Trimming comes before casing, so surrounding
            // spaces never reach the stored value.
            if (_propValue.Value_Display_Name != null) _propValue.Value_Display_Name = _propValue.Value_Display_Name.Trim();
            switch (this._textCasingEnumList)
            {
                case TextCasingEnumList.None:
                    break;

                case TextCasingEnumList.TitleCase:
                    _propValue.Value_Display_Name = ZendaRex.Helper.Text.TextHelper.ConvertTextToTitleCase(_propValue.Value_Display_Name);
                    break;

                case TextCasingEnumList.Uppercase:
                    _propValue.Value_Display_Name = _propValue.Value_Display_Name.ToUpper();
                    break;

                case TextCasingEnumList.Lowercase:
                    _propValue.Value_Display_Name = _propValue.Value_Display_Name.ToLower();
                    break;

                // Any casing value outside the four handled cases stops the insert before anything
                // is written.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var errorMessage = string.Empty;
            // Parsing sees the cased text, so with Uppercase the text "abc" is converted as "ABC".
            // On failure the parse message becomes the exception text and nothing is inserted.
            if (!_propValue.TrySetDatatypeFromDisplayValue(this._dataType, this._propValue.Value_Display_Name, out errorMessage, false))
                throw new Exception(errorMessage);

            // Inserts the inner X_Property_Value record with the logging flag and user captured at
            // construction, and keeps the returned key as the value's ID.
            _propValue.Value_ID =
                bLDocumentManager._IO_Manager.Insert_Document_Property_Value(_propValue.X_Property_Value,
                    _isIndexValueLoggingOn, _currentUserId);
        }
    }
}
