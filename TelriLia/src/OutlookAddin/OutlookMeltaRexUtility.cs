/*
 * Prepares working folders, wraps Outlook items as OfficeDocInfo objects, and tags those items
 * with two category names that mark filing success or failure.
 * ConvertSelectionToMeltaRexOfficeItems accepts several selection shapes and turns each item into
 * an OfficeDocInfo through CreateMeltaRexOfficeItem. Later,
 * AddCategoryFiledToMeltaRexToExplorerItem or AddCategoryErrorsToMeltaRexToExplorerItem writes a
 * category back onto the wrapped item through AddCategory and AddCategoryToObject, which saves the
 * item. The two Create*Category methods register the same names in the session's category list,
 * and HasCategory reads them back from an item. Category work is skipped unless
 * AddinModuleUtility.IsOfficeVersion2007OrAbove returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Desktop.Ui;
using MeltaRex.Domain.FolderPaths;
using Microsoft.Office.Interop.Outlook;

namespace TelriLia.OutlookAddin
{
    internal static class OutlookMeltaRexUtility
    {
        #region Utility

        /// <summary>
        /// Returns false as soon as one folder cannot be created. Because the || chain
        /// short-circuits, any folders after the failing one are not attempted, and a single
        /// message box is shown before returning.
        /// </summary>
        internal static bool CheckDirectories()
        {
            if ((!FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Outlook_Direct_Folder)
                || !FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.Static_Com_Files_In_Outlook_Takeup_Folder))
                || !FolderUtility.CreateFolderIfDoesntExist(FolderPathsConsts.StaticAppDataTempFolder))
            {
                MessageBox.Show(Properties.Resources.AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories, Properties.Resources.AddinModuleManagerPelsaRioPlugginHeader);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false before the version check passes, for a null item, and for any object that
        /// is not one of the four item types tested below.
        /// </summary>
        internal static bool HasCategory(object explorerItem, string category)
        {
            if (!AddinModuleUtility.IsOfficeVersion2007OrAbove())
                return false;

            if (explorerItem == null) return false;

            if (explorerItem is MeetingItem)
            {
                MeetingItem mitem = (MeetingItem)explorerItem;
                if (mitem.Categories == null)
                {
                    return false;
                }
                // Categories is a comma-separated string, so each entry is trimmed before
                // comparison. For example, "Urgent, Filed to PelsaRio" splits into "Urgent" and "
                // Filed to PelsaRio", and the second matches after Trim. The == comparison is
                // ordinal and case-sensitive.
                string[] listCategories = mitem.Categories.Split(',');
                foreach (string testCat in listCategories)
                {
                    if (testCat.Trim() == category)
                    {
                        return true;
                    }
                }
            }
            if (explorerItem is MailItem)
            {
                MailItem mitem = (MailItem)explorerItem;
                if (mitem.Categories == null)
                {
                    return false;
                }
                string[] listCategories = mitem.Categories.Split(',');
                foreach (string testCat in listCategories)
                {
                    if (testCat.Trim() == category)
                    {
                        return true;
                    }
                }
            }
            if (explorerItem is ReportItem)
            {
                ReportItem mitem = (ReportItem)explorerItem;
                if (mitem.Categories == null)
                {
                    return false;
                }
                string[] listCategories = mitem.Categories.Split(',');
                foreach (string testCat in listCategories)
                {
                    if (testCat.Trim() == category)
                    {
                        return true;
                    }
                }
            }
            if (explorerItem is DocumentItem)
            {
                DocumentItem mitem = (DocumentItem)explorerItem;
                if (mitem.Categories == null)
                {
                    return false;
                }
                string[] listCategories = mitem.Categories.Split(',');
                foreach (string testCat in listCategories)
                {
                    if (testCat.Trim() == category)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion



        /// <summary>
        /// Returns an empty list for a selection type it does not recognise. Items, Selection and a
        /// single MailItem are tagged as Inbox. Only entries of a List&lt;object&gt; are tagged
        /// Compose.
        /// </summary>
        public static List<OfficeDocInfo> ConvertSelectionToMeltaRexOfficeItems(object objSelection)
        {
            List<OfficeDocInfo> listResult = new List<OfficeDocInfo>();
            // Switches the cursor to the wait cursor while the items are wrapped.
            Cursor.Current = Cursors.WaitCursor;
            {
                int? itemCount = 0;

                if (objSelection is Microsoft.Office.Interop.Outlook.Items)
                {
                    itemCount = ((Microsoft.Office.Interop.Outlook.Items)objSelection).Count;
                    // An empty collection returns a fresh empty list straight away instead of
                    // entering the loop.
                    if (itemCount == 0)
                        return new List<OfficeDocInfo>();
                    // Walks the collection with its own GetFirst/GetNext cursor until GetNext
                    // yields null. Every element is wrapped, whatever its item type.
                    for (object item = ((Microsoft.Office.Interop.Outlook.Items)objSelection).GetFirst();
                        item != null;
                        item = ((Microsoft.Office.Interop.Outlook.Items)objSelection).GetNext())
                    {
                        listResult.Add(CreateMeltaRexOfficeItem(item, OutlookAddinModule.EmailType.Inbox));
                    }
                }
                else
                    if (objSelection is Microsoft.Office.Interop.Outlook.MailItem)
                        listResult.Add(CreateMeltaRexOfficeItem(objSelection, OutlookAddinModule.EmailType.Inbox));
                    else
                        if (objSelection is Microsoft.Office.Interop.Outlook.Selection)
                        {
                            itemCount = ((Microsoft.Office.Interop.Outlook.Selection)objSelection).Count;
                            if (itemCount == 0)
                                return new List<OfficeDocInfo>();
                            // Selection indexing is 1-based, so a Count of 3 reads Item(1),
                            // Item(2) and Item(3).
                            for (int i = 1; i <= itemCount; i++)
                                listResult.Add(CreateMeltaRexOfficeItem(((Microsoft.Office.Interop.Outlook.Selection)objSelection).Item(i), OutlookAddinModule.EmailType.Inbox));
                        }
                        else
                            if (objSelection is List<object>)
                            {
                                // Entries of this list that are not MailItem objects are dropped
                                // silently, so the result can be shorter than the input list.
                                List<object> listOutlookItems = (List<object>)objSelection;
                                foreach (object obj in listOutlookItems)
                                {
                                    if (obj is Microsoft.Office.Interop.Outlook.MailItem)
                                        listResult.Add(CreateMeltaRexOfficeItem(obj, OutlookAddinModule.EmailType.Compose));
                                }
                            }
            }
            return listResult;
        }

        #region Categories

        /// <summary>
        /// This name is written onto items that filed successfully and is registered in dark
        /// maroon. Lookups in HasCategory compare it exactly, so every caller must use the same
        /// text.
        /// </summary>
        public static string MELTAREX_CATEGORY = "Filed to PelsaRio";
        /// <summary>
        /// This name is written onto items whose filing failed and is registered in red.
        /// </summary>
        public static string MELTAREX_ERROR_CATEGORY = "Error Filing to PelsaRio";

        internal static void AddCategoryErrorsToMeltaRexToExplorerItem(OfficeDocInfo doc)
        {
            // Stores AddCategory's result as the error flag. That result is true whenever the
            // version check passes and doc is non-null, even if AddCategoryToObject caught an
            // exception.
            doc.IsFilingError = AddCategory(doc, OutlookMeltaRexUtility.MELTAREX_ERROR_CATEGORY);
        }
        internal static void AddCategoryFiledToMeltaRexToExplorerItem(OfficeDocInfo doc)
        {
            // Stores AddCategory's result in IsFiled, with the same rule: true once the version
            // and null checks pass.
            doc.IsFiled = AddCategory(doc, OutlookMeltaRexUtility.MELTAREX_CATEGORY);
        }

        /// <summary>
        /// The return value reports only that the write was attempted on doc.OutlookItem, not that
        /// it succeeded, because AddCategoryToObject never reports failure.
        /// </summary>
        internal static bool AddCategory(OfficeDocInfo doc, string category)
        {
            if (!AddinModuleUtility.IsOfficeVersion2007OrAbove())
                return false;

            if (doc == null) return false;

            object outlookItem = doc.OutlookItem;
            OutlookMeltaRexUtility.AddCategoryToObject(outlookItem, category);
            return true;
        }

        internal static void AddCategoryToObject(object obj, string category)
        {
            try
            {
                // Logs at Debug level before touching the item, so the log shows an attempt even
                // when the write later throws.
                DesktopContextBase.CurrentSession.UiController.Log("AddCategoryToObject " + category,
                    ConsoleTypeEnum.Debug);
                // Each matching item type follows the same steps: set Categories when it is empty,
                // otherwise prepend the new name, then Save. Objects of other types are left
                // untouched.
                if (obj is MeetingItem)
                {
                    MeetingItem mitem = (MeetingItem)obj;
                    if (mitem.Categories == null)
                    {
                        mitem.Categories = category;
                    }
                    else
                        if (!mitem.Categories.Contains(category))
                        {
                            // Prepends the new name, so "Urgent" becomes "Filed to PelsaRio,
                            // Urgent". HasCategory's split-and-trim can read this format back.
                            mitem.Categories = String.Format("{0}, {1}",
                            category, mitem.Categories);
                        }
                    // Save runs even when Categories was not changed.
                    mitem.Save();
                }
                if (obj is MailItem)
                {
                    MailItem mitem = (MailItem)obj;
                    if (mitem.Categories == null)
                    {
                        mitem.Categories = category;
                    }
                    else
                        if (!mitem.Categories.Contains(category))
                        {
                            mitem.Categories = String.Format("{0}, {1}",
                            category, mitem.Categories);
                        }
                    mitem.Save();
                }
                if (obj is ReportItem)
                {
                    ReportItem mitem = (ReportItem)obj;
                    if (mitem.Categories == null)
                    {
                        mitem.Categories = category;
                    }
                    else
                        if (!mitem.Categories.Contains(category))
                        {
                            mitem.Categories = String.Format("{0}, {1}",
                            category, mitem.Categories);
                        }
                    mitem.Save();
                }
                if (obj is DocumentItem)
                {
                    DocumentItem mitem = (DocumentItem)obj;
                    if (mitem.Categories == null)
                    {
                        mitem.Categories = category;
                    }
                    else
                        if (!mitem.Categories.Contains(category))
                        {
                            mitem.Categories = String.Format("{0}, {1}",
                            category, mitem.Categories);
                        }
                    mitem.Save();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the Outlook calls, including a failed Save, is logged at
                // Debug level and swallowed. Callers are not told that the write failed.
                DesktopContextBase.CurrentSession.UiController.Log("AddCategoryToObject " + category + " " + ex.Message,
                    ConsoleTypeEnum.Debug);
            }
        }

        #endregion
        #region Create objects

        /// <summary>
        /// Builds the wrapper that later category calls read from. It binds the wrapper to the
        /// current desktop session, keeps the raw Outlook object in OutlookItem for AddCategory,
        /// and stores the email type as its integer value.
        /// </summary>
        public static OfficeDocInfo CreateMeltaRexOfficeItem(object obj, OutlookAddinModule.EmailType emailType)
        {
            OfficeDocInfo outlookProxy = new OfficeDocInfo(
                   DesktopContextBase.CurrentSession);
            outlookProxy.OutlookItem = obj;
            outlookProxy.OutlookEmailType = (int)emailType;
            // The entry id is taken through OutlookUtility at wrap time, before any category is
            // added.
            outlookProxy.SpecialOutlookItemEntryId = OutlookUtility.GetOutlookEntryId(obj);
            return outlookProxy;
        }

        #endregion
        #region Create Category

        /// <summary>
        /// Registers the success category in the session's master category list only when the name
        /// lookup returns null, so repeated calls do not add duplicates.
        /// </summary>
        internal static void CreateFiledToPelsaRioCategory()
        {
            if (!AddinModuleUtility.IsOfficeVersion2007OrAbove())
                return;

            Microsoft.Office.Interop.Outlook.Application objApp = (Microsoft.Office.Interop.Outlook.Application)OutlookAddinModule._app;
            if (objApp.Session.Categories[MELTAREX_CATEGORY] == null)
            {
                // Type.Missing leaves the optional shortcut-key argument of Categories.Add unset.
                objApp.Session.Categories.Add(MELTAREX_CATEGORY,
                    Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorDarkMaroon, System.Type.Missing);
            }
        }
        /// <summary>
        /// Registers the error category in the same way as the success category, only when the name
        /// lookup finds none, with red as its colour.
        /// </summary>
        internal static void CreateErrorFilingToPelsaRioCategory()
        {
            if (!AddinModuleUtility.IsOfficeVersion2007OrAbove())
                return;

            Microsoft.Office.Interop.Outlook.Application objApp = (Microsoft.Office.Interop.Outlook.Application)OutlookAddinModule._app;
            if (objApp.Session.Categories[MELTAREX_ERROR_CATEGORY] == null)
            {
                objApp.Session.Categories.Add(MELTAREX_ERROR_CATEGORY,
                    Microsoft.Office.Interop.Outlook.OlCategoryColor.olCategoryColorRed, System.Type.Missing);
            }
        }
        #endregion
    }

}
