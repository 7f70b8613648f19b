/*
 * Describes one line of search criteria: a line id and join operation, the property type and data
 * type it targets, an operator, value and search-by text, a second end operator and value, and an
 * enabled flag.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDASearchCriteria
    {
        int LineId { get; set; }
        int JoinOperation { get; set; }

        short Property_Type_ID { get; set; }       
        string Property_Data_Type { get; set; }       
        string Operator { get; set; }       
        string Value { get; set; }       
        string ValueSearchBy { get; set; }
        
        string TextDateSearchEndOperator { get; set; }
        string TextDateSearchEndValue { get; set; }
        bool Enabled { get; set; }

        #region Not stored in db
        string Property_System_Name { get; set; }
        byte Type_Category_ID { get; set; }
        #endregion

    }
}
