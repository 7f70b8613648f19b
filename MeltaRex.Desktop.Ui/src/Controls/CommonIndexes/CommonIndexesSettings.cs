/*
 * Stores a user's quick-search index presets as an XML-serialized list inside the current
 * session's user profile CommonIndexes setting. Each method repeats one cycle: it deserializes the
 * whole list from that string, changes it, then serializes it and assigns it back. Nothing is kept
 * in memory between calls, and a preset's position in the list is its only identity. AddToSettings
 * appends the instance it is called on. The static methods work either by zero-based position or
 * by the IsDefault flag, which SetDefaultByIndex keeps on a single entry.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.UserProfile;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;

namespace MeltaRex.Desktop.Ui.Controls.CommonIndexes
{
    /// <summary>
    /// Sets the values of indexes used for a quick search of indexes
    /// Values saved in the user profile settings, personal to each user
    /// </summary>
    public class CommonIndexesSettings
    {
        /// <summary>
        /// Index values this preset applies; AddToSettings stores nothing when this list is null or
        /// empty.
        /// </summary>
        public List<IoItemIndexValue> IoItemIndexValues { get; set; }

        /// <summary>
        /// Marks the preset GetDefault returns; SetDefaultByIndex and RemoveDefault rewrite it
        /// across the whole stored list, while AddToSettings stores it as it is on the instance.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Adds this to the user profile settings
        /// </summary>
        public void AddToSettings()
        {
            // Empty presets are dropped without any message, and the stored setting is left
            // untouched.
            if (IoItemIndexValues == null ||
                IoItemIndexValues.Count == 0)
                return;
            // When the setting holds no list, the result is null and a fresh empty list is started
            // instead, so the first preset added creates the stored list.
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);
            if (listCommonIndexesSettings == null)
                listCommonIndexesSettings = new ZendaRexList<CommonIndexesSettings>();

            // Appends at the end, so the new preset takes position Count-1 for the index-based
            // methods below.
            listCommonIndexesSettings.Add(this);

            // Until this assignment the profile still holds the old XML; the whole list is
            // rewritten, not just the new entry.
            string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
        }

        /// <summary>
        /// Removes the item from the settings
        /// </summary>
        /// <param name="index"></param>
        public static void RemoveFromSettingsByIndex(int index)
        {
            // The setting must already hold a serialized list before this is called.
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);

            // Indexes past the end are ignored, but the unchanged list is still saved again; with
            // 3 entries, index 3 removes nothing. A negative index reaches RemoveAt, which throws.
            if (index <= listCommonIndexesSettings.Count - 1)
                listCommonIndexesSettings.RemoveAt(index);

            string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
        }

        /// <summary>
        /// Moves an item in this list up
        /// </summary>
        /// <param name="index"></param>
        public static void MoveSettingUpByIndex(int index)
        {
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);

            // The item is read before the bounds check, so index must be in range; index 0 then
            // returns without saving anything.
            CommonIndexesSettings setting = listCommonIndexesSettings[index];
            if (index - 1 < 0) return;
            // Remove drops the first reference-equal entry, which is the one at index because each
            // deserialized entry is its own object. Inserting at index-1 then swaps it with its
            // predecessor: [A,B,C] with index 2 becomes [A,C,B].
            listCommonIndexesSettings.Remove(setting);
            listCommonIndexesSettings.Insert(index - 1, setting);

            string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
        }
        /// <summary>
        /// Moves an item in this list down
        /// </summary>
        /// <param name="index"></param>
        public static void MoveSettingDownByIndex(int index)
        {
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);

            // Index must be in range here too; for the last entry the condition fails and nothing
            // is saved.
            CommonIndexesSettings setting = listCommonIndexesSettings[index];
            if (index + 1 < listCommonIndexesSettings.Count)
            {
                // After removal the list is one shorter, so inserting at index+1 puts the item
                // after its old successor: [A,B,C] with index 0 becomes [B,A,C].
                listCommonIndexesSettings.Remove(setting);
                listCommonIndexesSettings.Insert(index + 1, setting);

                string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
                DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
            }
        }

        /// <summary>
        /// Sets the specified item in this list to the item to be used when opening Pelsario
        /// </summary>
        /// <param name="index"></param>
        public static void SetDefaultByIndex(int index)
        {
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);

            // Clearing every flag first keeps exactly one default. If index is out of range, the
            // indexer throws after the flags were cleared in memory only, so the stored setting
            // stays as it was.
            foreach (var setting in listCommonIndexesSettings)
                setting.IsDefault = false;
            listCommonIndexesSettings[index].IsDefault = true;

            string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
        }

        /// <summary>
        /// Removes the default flag from all items in the list
        /// </summary>
        public static void RemoveDefault()
        {
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);

            // With no stored list there is nothing to clear, and nothing is written.
            if (listCommonIndexesSettings == null)
                return;
            foreach(var setting in listCommonIndexesSettings)
                setting.IsDefault = false;
            string xmlize = UserProfile.SerializeToXml(listCommonIndexesSettings);
            DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes = xmlize;
        }

        /// <summary>
        /// Returns the item that has the Is default flag set as true
        /// </summary>
        /// <returns></returns>
        public static CommonIndexesSettings GetDefault()
        {
            List<CommonIndexesSettings> listCommonIndexesSettings =
                UserProfile.GetFromXml<List<CommonIndexesSettings>>(
                    DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.CommonIndexes);
            if (listCommonIndexesSettings == null)
                return null;
            // Find returns the first entry with the flag set, or null when no entry has it.
            return listCommonIndexesSettings.Find(val => val.IsDefault);
        }
    }
}
