/*
 * Builds default home-menu and toolbar layout settings as strings from fixed lists of menu items,
 * and both getters share one joining routine.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.UserProfile.Utilities
{
    internal class ButtonLayout
    {
        /// <summary>
        /// Internal, and a shared List, so any code that changes it alters every later default
        /// toolbar string; the list order becomes the order of names in the string.
        /// </summary>
        internal static List<UiMenuItemEnum> DefaultToolbarButtonNameList = new List<UiMenuItemEnum>
            {
                UiMenuItemEnum.SaveDocument,
                UiMenuItemEnum.OpenDocument, 
                UiMenuItemEnum.ReuseProperties, 
                UiMenuItemEnum.ClearProperties,
                UiMenuItemEnum.SaveDocumentOut,
                UiMenuItemEnum.CheckInOut,
                UiMenuItemEnum.EmailDocument,
                UiMenuItemEnum.PreviousObject,
                UiMenuItemEnum.NextObject,
                UiMenuItemEnum.UpdateDocument,
                UiMenuItemEnum.DeleteObject,
                UiMenuItemEnum.Security,
                UiMenuItemEnum.History
            };

        /// <summary>
        /// Private, so only the home-menu default reads it.
        /// </summary>
        private static List<UiMenuItemEnum> DefaultButtonNameList = new List<UiMenuItemEnum>
            {
                UiMenuItemEnum.SaveDocument,
                UiMenuItemEnum.AddDocuments,
                UiMenuItemEnum.TakeUp,
                UiMenuItemEnum.NewSearch

            };

        internal static string GetDefaultToolbarLayoutSetting()
        {
            return GetSettingFromList(DefaultToolbarButtonNameList);
        }

        /// <summary>
        /// Returns the four home items joined, ending with SessionBase.Delimiter.
        /// </summary>
        internal static string GetDefaultHomenMenuLayourSetting()
        {
            return GetSettingFromList(DefaultButtonNameList);
        }

        /// <summary>
        /// Appends each item name followed by the delimiter, so the result ends with one; for
        /// example, [SaveDocument, TakeUp] gives "SaveDocument" + d + "TakeUp" + d, and an empty
        /// list gives an empty string.
        /// </summary>
        private static string GetSettingFromList(List<UiMenuItemEnum> list)
        {
            string hmMenuSetting = string.Empty;

            foreach (UiMenuItemEnum item in list)
            {
                hmMenuSetting += item.ToString() + SessionBase.Delimiter;
            }

            return hmMenuSetting;
        }
    }
}
