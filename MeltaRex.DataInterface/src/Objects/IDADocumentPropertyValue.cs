using System;
using System.IO;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Basic information for a DocumentPropertyValue.
    /// <remarks>
    /// Can be used from either a DA or Client code.
    /// </remarks>
    /// </summary>
    public interface IDADocumentPropertyValue
    {
        /// <summary>
        /// Unique Id of this Value
        /// </summary>
        int Value_ID { get; set; }
        /// <summary>
        /// A reference to the associated DocumentPropertyType Display Name
        /// </summary>
        string Value_Display_Name { get; set; }
        /// <summary>
        /// A reference to the associated DocumentPropertyType
        /// </summary>
        short Property_Type_ID { get; set; }
        /// <summary>
        /// Represents a boolean value
        /// </summary>
        bool? Value_Bit { get; set; }
        /// <summary>
        /// Represents an integer value
        /// </summary>
        int? Value_Int { get; set; }
        /// <summary>
        /// Represents a big integer value
        /// </summary>
        long? Value_BigInt { get; set; }
        /// <summary>
        /// Represents a double value
        /// </summary>
        double? Value_Double { get; set; }
        /// <summary>
        /// Represents a decimal value
        /// </summary>
        decimal? Value_Decimal { get; set; }
        /// <summary>
        /// Represents a DataTime value
        /// </summary>
        DateTime? Value_DateTime { get; set; }
        /// <summary>
        /// File data (a stream of byte data)
        /// </summary>
        Stream Value_File { get; set; }
        /// <summary>
        /// File name (only used if the Value_File property is populated)
        /// </summary>
        string Value_File_Filename { get; set; }
        /// <summary>
        /// Icon bytes travel with the value as a byte array, unlike Value_File, which is a Stream.
        /// </summary>
        byte[] IconData { get; set; }
        string IconSystemName { get; set; }
        /// <summary>
        /// Nullable, so a value may carry no grade.
        /// </summary>
        short? ValueGrade { get; set; }
        /// <summary>
        /// Nullable, so a value may carry no document count.
        /// </summary>
        int? DocCount { get; set; }

    }

    /// <summary>
    /// Basic information for a DocumentPropertyValue with the associated DocumentPropertyType.
    /// <remarks>
    /// Can be used from either a DA or Client code.
    /// </remarks>
    /// </summary>
    public interface IDADocumentPropertyValueAndType : IDADocumentPropertyValue
    {
        #region Property Value stuff

        /// <summary>
        /// Text shown as a tooltip for this value.
        /// </summary>
        string ToolTip { get; set; }

        /// <summary>
        /// A reference to the associated DocumentPropertyType
        /// </summary>
        short Property_Type_ID { get; set; }


        #endregion

        #region Property_Type stuff


        /// <summary>
        /// These Type_* members repeat fields of IDADocumentPropertyType, so a value can be handled
        /// without a separate type lookup.
        /// </summary>
        string Type_System_Name { get; set; }
        string Type_Display_Name { get; set; }
        string Type_Data_Type { get; set; }
        byte Type_Category_ID { get; set; }
        /// <summary>
        /// Indicates whether the property type value is static (not editable).
        /// </summary>
        bool Type_Static { get; set; }

        #endregion

        #region Sub value stuff
        /// <summary>
        /// Nested values of the same shape, so a value can hold detail values, each of which can
        /// hold its own.
        /// </summary>
        System.Collections.Generic.List<IDADocumentPropertyValueAndType> SubPropValues { get; set; }
        /// <summary>
        /// Nullable, matching IDADocumentPropertyType.ParentTypeIdForDetailTypes.
        /// </summary>
        short? ParentTypeIdForDetailTypes { get; set; }

        #endregion
    }

    /// <summary>
    /// A document property value icon data.
    /// </summary>
    public interface IDADocumentPropertyValueIcon
    {
        /// <summary>
        /// The document property value to which the icon refers.
        /// </summary>
        long Value_ID { get; set; }
        /// <summary>
        /// The actual icon image bytes
        /// </summary>
        Stream Value_Icon_Data { get; set; }
        /// <summary>
        /// The system & file name of the element in the UUmaps directory,
        /// to be used to set the Value_Icon_Default_Id property
        /// when the Value_Icon_Data is passed to the database.
        /// </summary>
        string Default_Node_System_Name { get; set; }
    }
}
