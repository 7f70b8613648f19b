/*
 * Keeps the user's home menu and toolbar button layouts as delimiter-joined name strings in the
 * current session's profile settings. Every edit reads the string into a fresh list, adds, removes
 * or moves one name, then joins the list and writes it back, so nothing changes until the save and
 * each call sees the latest saved layout. Home menu and toolbar edits follow the same rules but
 * use separate settings. It also builds ribbon buttons for workflows triggered from a menu button,
 * each named by its workflow's custom button text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;
using System.Drawing;
using System;
using MeltaRex.Desktop.Ui.Properties;

namespace MeltaRex.Desktop.Ui.Managers.MainMenuButton
{
    /// <summary>
    /// Pairs a tooltip title with its description, both empty strings until set.
    /// </summary>
    class ButtonTooltip
    {
        internal string Description = string.Empty;
        internal string Title = string.Empty;
    }

    class ButtonLayoutManager
    {
        internal static bool DocumentOperationButtonsEnabled;
        // The buttons that act on the selected documents: enabled while documents are selected.
        internal static List<UiMenuItemEnum> DocumentOperationButtonList = new List<UiMenuItemEnum>
        {
            UiMenuItemEnum.OpenDocument, UiMenuItemEnum.UpdateDocument, UiMenuItemEnum.CheckInOut,
            UiMenuItemEnum.CopyObject, UiMenuItemEnum.CutObject, UiMenuItemEnum.DeleteObject,
            UiMenuItemEnum.SaveDocumentOut, UiMenuItemEnum.SaveDocumentOutWithXml, UiMenuItemEnum.EmailDocument,
            UiMenuItemEnum.SendDocumentTo, UiMenuItemEnum.PrintDocument, UiMenuItemEnum.Security,
            UiMenuItemEnum.DocumentVersions, UiMenuItemEnum.History, UiMenuItemEnum.PasswordProtect,
            UiMenuItemEnum.CopyObjectText, UiMenuItemEnum.CopyObjectIrlLinkToClipboard,
            UiMenuItemEnum.CopyLegacyIdIrlLinkToClipboard
        };

        /// <summary>
        /// RemoveEmptyEntries drops the empty piece after the trailing delimiter that
        /// GetSettingFromList writes, along with any other empty names; an empty setting yields an
        /// empty list.
        /// </summary>
        internal static List<string> GetHomeMenuButtonList()
        {
            var settingString = DesktopContextBase.CurrentSession.UserProfileSettings.HomeMenuLayout;
            return settingString.ToString().Split(new[] { SessionBase.Delimiter }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        internal static List<string> GetToolbarButtonNameList()
        {
            var settingString = DesktopContextBase.CurrentSession.UserProfileSettings.ToolbarMenuLayout;
            return settingString.ToString().Split(new[] { SessionBase.Delimiter }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Appends only when the name is absent, so this path keeps each name at most once, and
        /// nothing is saved otherwise.
        /// </summary>
        internal static void AddButtonToHomeMenu(string buttonValue)
        {
            var list = GetHomeMenuButtonList();

            if (!list.Exists(val => val == buttonValue))
            {
                list.Add(buttonValue);
                SaveSetting(list);
            }
        }

        /// <summary>
        /// List.Remove takes out the first match only; an absent name leaves the setting untouched.
        /// </summary>
        internal static void RemoveButton(string buttonValue)
        {
            var list = GetHomeMenuButtonList();
            if (list.Exists(val => val == buttonValue))
            {
                list.Remove(buttonValue);
                SaveSetting(list);
            }
        }

        static void SaveSetting(List<string> list)
        {
            var newSetting = GetSettingFromList(list);
            DesktopContextBase.CurrentSession.UserProfileSettings.HomeMenuLayout = newSetting;
        }

        static void SaveToolbarSetting(List<string> list)
        {
            var newSetting = GetSettingFromList(list);
            DesktopContextBase.CurrentSession.UserProfileSettings.ToolbarMenuLayout = newSetting;
        }

        /// <summary>
        /// Writes the delimiter after every name, the last one included: names A and B give A,
        /// delimiter, B, delimiter, and an empty list gives an empty string.
        /// </summary>
        static string GetSettingFromList(List<string> list)
        {
            var sb = string.Empty;
            foreach (var val in list)
                sb += val.ToString() + SessionBase.Delimiter;

            return sb;
        }

        /// <summary>
        /// An index below 1 means the name is absent (-1) or already first (0). Otherwise, moving C
        /// in A, B, C: index 2, removal leaves A, B, and inserting at 1 gives A, C, B.
        /// </summary>
        internal static void MoveButtonLeft(string buttonValue)
        {
            var setting = GetHomeMenuButtonList();
            var index = setting.IndexOf(buttonValue);
            if (index < 1) return;
            setting.Remove(buttonValue);
            setting.Insert(index - 1, buttonValue);
            SaveSetting(setting);
        }

        /// <summary>
        /// Returns when the name is already last. Moving A in A, B, C: index 0, removal leaves B,
        /// C, and inserting at 1 puts A after its old neighbour, giving B, A, C.
        /// </summary>
        internal static void MoveButtonRight(string buttonValue)
        {
            List<string> setting = GetHomeMenuButtonList();
            int index = setting.IndexOf(buttonValue);

            if (index >= setting.Count - 1) return;

            setting.Remove(buttonValue);
            setting.Insert(index + 1, buttonValue);
            SaveSetting(setting);
        }

        /// <summary>
        /// The toolbar methods from here on keep the same rules as the home menu methods but read
        /// and write the toolbar setting.
        /// </summary>
        internal static void AddToolbarButton(string buttonValue)
        {
            var list = GetToolbarButtonNameList();

            if (!list.Exists(val => val == buttonValue))
            {
                list.Add(buttonValue);
                SaveToolbarSetting(list);
            }
        }

        internal static void RemoveToolbarButton(string buttonValue)
        {
            var list = GetToolbarButtonNameList();
            if (list.Exists(val => val == buttonValue))
            {
                list.Remove(buttonValue);
                SaveToolbarSetting(list);
            }
        }

        internal static void MoveToolbarButtonLeft(string buttonValue)
        {
            var setting = GetToolbarButtonNameList();
            var index = setting.IndexOf(buttonValue);
            if (index < 1) return;
            setting.Remove(buttonValue);
            setting.Insert(index - 1, buttonValue);
            SaveToolbarSetting(setting);
        }

        internal static void MoveToolbarButtonRight(string buttonValue)
        {
            List<string> setting = GetToolbarButtonNameList();
            int index = setting.IndexOf(buttonValue);

            if (index >= setting.Count - 1) return;

            setting.Remove(buttonValue);
            setting.Insert(index + 1, buttonValue);
            SaveToolbarSetting(setting);
        }

        /// <summary>
        /// Makes one service call per cached workflow with the menu button trigger; a workflow
        /// without a custom button text option is skipped, and when several options match, Find
        /// keeps the first.
        /// </summary>
        internal static List<WorkflowMenuButton> GetWorkflowMenuButtons()
        {
            var workflows = DesktopContextBase.CurrentDbConn.SqlDataCache.GetWorkflowsByTriggerEnumId((short)WorkflowTriggerEnumList.Menu_Button);
            var service = new WorkflowTriggerOptionService();
            var buttonList = new List<WorkflowMenuButton>();

            foreach (var workflow in workflows)
            {
                var options = service.GetByWorkflowId(workflow.WorkflowId);
                var option = options.Find(val => val.TriggerOptionEnumId == (int)WorkflowTriggerOptionEnumList.Custom_Menu_Button_Text);

                if (option == null) continue;

                buttonList.Add(new WorkflowMenuButton { Name = option.Value, WorkflowId = workflow.WorkflowId });
            }

            return buttonList;
        }

        /// <summary>
        /// Text gets a trailing space, the name doubles as tooltip and tooltip title, and Tag holds
        /// the workflow id alongside the id in Value.
        /// </summary>
        internal static RibbonItem CreateWorkflowButton(WorkflowMenuButton workflowButton)
        {
            var button = new RibbonButton();
            button.Text = workflowButton.Name + " ";
            // The value is "WorkFlow-" plus the workflow id, so that ButtonClickManager routes the
            // click to the workflow and splits the id back out after the dash.
            button.Value = UiMenuItemEnum.WorkFlow.ToString() + '-' + workflowButton.WorkflowId.ToString();
            button.Image = Properties.Resources.New;
            button.SmallImage = Properties.Resources.NewSmall;

            button.ToolTip = workflowButton.Name;
            button.ToolTipTitle = workflowButton.Name;

            button.Tag = workflowButton.WorkflowId;

            return button;
        }
    }

    /// <summary>
    /// Pairs a button's display text with its workflow id.
    /// </summary>
    public class WorkflowMenuButton
    {
        public string Name;
        public int WorkflowId;
    }
}
