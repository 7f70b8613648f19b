/*
 * Holds a group's profile XML text and a UI config file, offered both as a byte array and as a
 * stream.
 */
using System.IO;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDAUserGroupProfile
    {
        /// <summary>
        /// Group_ID is int here but short on IDAUserGroup, so a group's id converts implicitly to
        /// this one, while the reverse needs an explicit cast.
        /// </summary>
        int Group_ID { get; set; }
        string Group_Profile_XML_Text { get; set; }
        byte[] Group_UI_Config_File { get; set; }
        Stream Group_UI_Config_File_Stream { get; set; }
    }
}
