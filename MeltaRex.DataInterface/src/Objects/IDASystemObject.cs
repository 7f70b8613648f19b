/*
 * Describes a system object by long id, integer object type id, system and display names,
 * description, operation text and a Guid.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDASystemObject
    {
        long Object_ID { get; set; }     
        int Object_Type_ID { get; set; }     
        string Object_System_Name { get; set; }     
        string Object_Display_Name { get; set; }     
        string Object_Description { get; set; }     
        string Object_Operation { get; set; }     
        Guid Object_GUID { get; set; }
    }
}
