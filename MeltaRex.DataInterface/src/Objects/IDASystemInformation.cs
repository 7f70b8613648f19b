/*
 * A single key and value pair, both held as strings.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDASystemInformation
    {
       string Information_Key { get; set; }
       string Information_Value { get; set; }
    }
}
