// Stand-in for the ActiveX Data Objects interop assembly (ADODB): the project names only the type
// of a field, DataTypeEnum, and none of its members.
namespace ADODB
{
    public enum DataTypeEnum
    {
    }
}
