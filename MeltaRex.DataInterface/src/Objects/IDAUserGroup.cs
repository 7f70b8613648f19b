/*
 * Describes a user group with a short id, system and display names, a description and an active
 * flag.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDAUserGroup
    {
        short Group_ID { get; set; }

        string Group_System_Name { get; set; }

        string Group_Display_Name { get; set; }

        string Group_Description { get; set; }

        bool Group_Active { get; set; }
    }
}
