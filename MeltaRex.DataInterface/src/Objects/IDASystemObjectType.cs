/*
 * Describes an object type by integer id, system and display names, and a Guid; its id has the
 * same type as IDASystemObject.Object_Type_ID.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDASystemObjectType
    {
        int Object_Type_ID { get; set; }     
        string Object_Type_System_Name { get; set; }     
        string Object_Type_Display_Name { get; set; }     
        Guid Object_Type_GUID { get; set; }
    }
}
