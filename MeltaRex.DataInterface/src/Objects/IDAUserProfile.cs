/*
 * Holds one user's settings, profile and UI layouts as separate XML text strings, keyed by a short
 * user id of the same type as IDAUserInfo.User_ID.
 */
namespace MeltaRex.DataInterface.Objects
{
    public interface IDAUserProfile
    {
        short User_ID { get; set; }

        string User_Settings_XML { get; set; }

        string User_Profile_XML_Text { get; set; }

        string User_UI_Form_XML_Text { get; set; }

        string User_UI_Search_Header_XML_Text { get; set; }
        string UserUiMenuLayoutXmlText { get; set; }

        string User_UI_Document_View_Header_XML_Text { get; set; }

        string User_Additional_TakeUp_Folders_XML_Text { get; set; }

    }
}
