/*
 * Describes a search as settable fields: an id, creator user id, display name and summary, two XML
 * text fields for search data and columns, and a sort column id with a byte sort order.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDASearch
    {
        short Search_ID { get; set; }
        short User_ID_Creator { get; set; }
        string Search_Display_Name { get; set; }
        string Search_Summary { get; set; }
        string Search_Data_XML_Text { get; set; }
        string Search_Columns_XML_Text { get; set; }
        short Search_Sort_Column_Id { get; set; }
        byte Search_Sort_Order { get; set; }

    }
}
