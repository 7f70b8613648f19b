namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Basic information for a DocumentPropertyType.
    /// <remarks>
    /// Can be used from either a DA or Client code.
    /// </remarks>
    /// </summary>
    public interface IDADocumentPropertyType
    {
        /// <summary>
        /// Type_ID is a short; IDADocumentPropertyValue.Property_Type_ID and
        /// IDASearchCriteria.Property_Type_ID are shorts too, so a type id keeps the same range
        /// wherever it is referenced.
        /// </summary>
        short Type_ID { get; set; }
        /// <summary>
        /// Nullable, so a type without a parent type can leave this null.
        /// </summary>
        short? ParentTypeIdForDetailTypes { get; set; }
        string Type_System_Name { get; set; }
        string Type_Display_Name { get; set; }
        string Type_Description { get; set; }
        string Type_Data_Type { get; set; }
        string Type_Format_String { get; set; }
        string Type_Order_Type { get; set; }
        bool Type_Static { get; set; }
        int Type_Ordering { get; set; }
        byte TextCasingEnumId { get; set; }
        byte Type_Category_ID { get; set; }
        string TextColour { get; set; }
    }
}
