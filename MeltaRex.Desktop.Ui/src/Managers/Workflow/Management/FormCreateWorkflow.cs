/*
 * Lists every stored workflow and edits the selected one in a detail panel. The constructor fills
 * the trigger and action pickers, and builds id-to-name tables that lst_Format uses to label
 * stored options and actions. Selecting a workflow runs ShowWorkflow, which reloads its trigger
 * options and actions. Selecting an action runs ShowActionOptions. Each add, edit or remove
 * handler writes through its service at once and then redraws only the lists it affects. Save
 * writes only the name, enabled flag and trigger.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using WorkflowEntity = MeltaRex.NetTiers.Entities.Workflow;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Creates workflows and edits them: name, enabled, trigger, the trigger's options, the
    /// actions and each action's options. Option values are edited in the dialog that
    /// FormSelectValueManager picks for the option. Options and actions are stored as they are
    /// added, edited or removed; Save stores the workflow's own settings. A workflow the user may
    /// not edit is shown read-only.
    /// </summary>
    public partial class FormCreateWorkflow : Form
    {
        /// <summary>
        /// One manager serves every option dialog. It picks the dialog from the trigger or action
        /// option that is passed in.
        /// </summary>
        private readonly FormSelectValueManager _selectValueManager = new FormSelectValueManager();
        /// <summary>
        /// Trigger option enum ids mapped to names, filled once in the constructor. lst_Format
        /// reads it through GetName.
        /// </summary>
        private readonly Dictionary<short, string> _triggerOptionNames = new Dictionary<short, string>();
        /// <summary>
        /// Every action kind is named here, hidden ones too, so stored actions of a hidden kind
        /// still get a label. Only visible kinds are offered for adding.
        /// </summary>
        private readonly Dictionary<short, string> _actionNames = new Dictionary<short, string>();
        private readonly Dictionary<short, string> _actionOptionNames = new Dictionary<short, string>();

        public FormCreateWorkflow()
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // Hidden triggers go into neither combo. A workflow whose trigger is hidden then shows
            // no trigger in cmbTrigger, and Save keeps its stored trigger because the selection is
            // null.
            foreach (var trigger in new WorkflowTriggerEnumService().GetAll())
                if (!trigger.Hidden)
                {
                    cmbNewTrigger.Items.Add(trigger);
                    cmbTrigger.Items.Add(trigger);
                }
            foreach (var triggerOption in new WorkflowTriggerOptionEnumService().GetAll())
                _triggerOptionNames[triggerOption.TriggerOptionEnumId] = triggerOption.Name;
            foreach (var action in new WorkflowActionEnumService().GetAll())
            {
                _actionNames[action.ActionEnumId] = action.Name;
                if (!action.Hidden) cmbActionEnum.Items.Add(action);
            }
            // Every action option kind is offered, whatever kind the selected action is.
            foreach (var actionOption in new WorkflowActionOptionEnumService().GetAll())
            {
                _actionOptionNames[actionOption.ActionOptionEnumId] = actionOption.Name;
                cmbActionOptionEnum.Items.Add(actionOption);
            }
            // Passing null selects nothing, so the panel starts disabled until the user picks a
            // workflow.
            RefreshWorkflows(null);
        }

        private WorkflowEntity SelectedWorkflow
        {
            get { return (WorkflowEntity)lstWorkflows.SelectedItem; }
        }

        private WorkflowAction SelectedAction
        {
            get { return (WorkflowAction)lstActions.SelectedItem; }
        }

        /// <summary>
        /// The list is rebuilt with fresh entities from the database. The workflow to keep selected
        /// is therefore matched by id, not by reference. A null id never equals a WorkflowId, so
        /// nothing is selected.
        /// </summary>
        private void RefreshWorkflows(short? selectWorkflowId)
        {
            lstWorkflows.Items.Clear();
            foreach (var workflow in new WorkflowService().GetAllWithTransaction())
            {
                var index = lstWorkflows.Items.Add(workflow);
                if (workflow.WorkflowId == selectWorkflowId) lstWorkflows.SelectedIndex = index;
            }
            // Called explicitly so the panel matches the list even when no selection was set
            // during the rebuild.
            ShowWorkflow();
        }

        private void ShowWorkflow()
        {
            var workflow = SelectedWorkflow;
            // A read-only workflow is still filled in below; the panel is only disabled.
            pnlWorkflow.Enabled = workflow != null && CanEdit(workflow);
            lstTriggerOptions.Items.Clear();
            lstActions.Items.Clear();
            cmbTriggerOptionEnum.Items.Clear();
            // Only the lists are cleared before this return. The name, enabled box and trigger
            // keep their last values, but the panel is disabled.
            if (workflow == null) return;

            txtName.Text = workflow.Name;
            chkEnabled.Checked = workflow.Enabled;
            // Reset first, so a workflow whose trigger is not in the combo shows none instead of
            // the previous workflow's trigger.
            cmbTrigger.SelectedIndex = -1;
            foreach (WorkflowTriggerEnum trigger in cmbTrigger.Items)
                if (trigger.TriggerEnumId == workflow.TriggerEnumId) cmbTrigger.SelectedItem = trigger;

            // The offered trigger option kinds follow the stored trigger, not the combo. A trigger
            // picked in the combo changes them only after Save refreshes the form.
            foreach (var optionEnum in new WorkflowTriggerOptionEnumService().GetAll())
                if (optionEnum.TriggerEnumId == workflow.TriggerEnumId) cmbTriggerOptionEnum.Items.Add(optionEnum);
            foreach (var option in new WorkflowTriggerOptionService().GetByWorkflowId(workflow.WorkflowId))
                lstTriggerOptions.Items.Add(option);
            foreach (var action in new WorkflowActionService().GetByWorkflowId(workflow.WorkflowId))
                lstActions.Items.Add(action);
            // lstActions has just been refilled with no selection, so this empties the action
            // option list.
            ShowActionOptions();
        }

        private void ShowActionOptions()
        {
            lstActionOptions.Items.Clear();
            // With no action selected, the option list stays empty.
            if (SelectedAction == null) return;
            foreach (var option in new WorkflowActionOptionService().GetByActionId(SelectedAction.ActionId))
                lstActionOptions.Items.Add(option);
        }

        /// <summary>
        /// When security is off, every workflow is editable. Otherwise the current user needs the
        /// Edit bit on this workflow.
        /// </summary>
        private static bool CanEdit(WorkflowEntity workflow)
        {
            var session = DesktopContextBase.CurrentSession;
            return !session.IsSecurityEnabled ||
                   new BLSecurityManager(session).UserHasAccessToWorkflow(session.Current_User_ID, workflow.WorkflowId, SecurityAccess.EnumBitAccessMaskWorkflow.Edit);
        }

        private void lstWorkflows_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowWorkflow();
        }

        private void lstActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowActionOptions();
        }

        /// <summary>
        /// One Format handler labels every list and combo on the form. Each type check that matches
        /// sets e.Value. For a stored option, GetName supplies the kind's name, or its numeric id
        /// if unknown, then ": " and the value is added, e.g. "Folder: C:\\In" or "7: abc".
        /// </summary>
        private void lst_Format(object sender, ListControlConvertEventArgs e)
        {
            var workflow = e.ListItem as WorkflowEntity;
            if (workflow != null) e.Value = workflow.Name;
            var trigger = e.ListItem as WorkflowTriggerEnum;
            if (trigger != null) e.Value = trigger.Name;
            var triggerOptionEnum = e.ListItem as WorkflowTriggerOptionEnum;
            if (triggerOptionEnum != null) e.Value = triggerOptionEnum.Name;
            var actionEnum = e.ListItem as WorkflowActionEnum;
            if (actionEnum != null) e.Value = actionEnum.Name;
            var actionOptionEnum = e.ListItem as WorkflowActionOptionEnum;
            if (actionOptionEnum != null) e.Value = actionOptionEnum.Name;
            var triggerOption = e.ListItem as WorkflowTriggerOption;
            if (triggerOption != null)
                e.Value = GetName(_triggerOptionNames, triggerOption.TriggerOptionEnumId) + ": " + triggerOption.Value;
            var action = e.ListItem as WorkflowAction;
            if (action != null)
                e.Value = GetName(_actionNames, action.ActionEnumId);
            var actionOption = e.ListItem as WorkflowActionOption;
            if (actionOption != null)
                e.Value = GetName(_actionOptionNames, actionOption.ActionOptionEnumId) + ": " + actionOption.Value;
        }

        /// <summary>
        /// Falls back to the id as text, so an enum id 12 with no loaded name is shown as "12".
        /// </summary>
        private static string GetName(Dictionary<short, string> names, short enumId)
        {
            string name;
            return names.TryGetValue(enumId, out name) ? name : enumId.ToString();
        }

        /// <summary>
        /// A workflow is created with its trigger, and everyone is given every workflow right on it.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            var trigger = (WorkflowTriggerEnum)cmbNewTrigger.SelectedItem;
            // The name is trimmed before the check, so a name of only spaces is rejected.
            if (txtNewName.Text.Trim().Length == 0 || trigger == null)
            {
                MessageManager.Show_Warning("Enter a name and select a trigger for the new workflow.");
                return;
            }
            var session = DesktopContextBase.CurrentSession;
            // The inserter is given the trigger by its name, not its TriggerEnumId.
            var newWorkflow = new QuickWorkflow { WorkflowName = txtNewName.Text.Trim(), TriggerName = trigger.Name };
            new QuickWorkflowInserter(session, newWorkflow, session.Current_User_ID, session.IsSecurityEnabled).Execute();
            txtNewName.Text = string.Empty;
            // Null leaves the new workflow unselected; the user picks it from the list to edit it.
            RefreshWorkflows(null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var workflow = SelectedWorkflow;
            if (workflow == null) return;
            workflow.Name = txtName.Text;
            workflow.Enabled = chkEnabled.Checked;
            var trigger = (WorkflowTriggerEnum)cmbTrigger.SelectedItem;
            // With no trigger selected, the stored trigger is kept.
            if (trigger != null) workflow.TriggerEnumId = trigger.TriggerEnumId;
            new WorkflowSaver(DesktopContextBase.CurrentSession, workflow).Run();
            // Reselecting by id also reloads the offered trigger option kinds for the trigger just
            // saved.
            RefreshWorkflows(workflow.WorkflowId);
        }

        private void btnAddTriggerOption_Click(object sender, EventArgs e)
        {
            var optionEnum = (WorkflowTriggerOptionEnum)cmbTriggerOptionEnum.SelectedItem;
            if (SelectedWorkflow == null || optionEnum == null) return;
            // The new option starts with an empty value. It is only stored if its dialog is
            // confirmed; on cancel it is dropped and nothing is written.
            var option = WorkflowTriggerOptionService.CreateWorkflowTriggerOption(SelectedWorkflow.WorkflowId, optionEnum.TriggerOptionEnumId, string.Empty);
            if (EditTriggerOption(option)) ShowWorkflow();
        }

        private void btnEditTriggerOption_Click(object sender, EventArgs e)
        {
            var option = (WorkflowTriggerOption)lstTriggerOptions.SelectedItem;
            if (option != null && EditTriggerOption(option)) ShowWorkflow();
        }

        /// <summary>
        /// Shared by adding and editing, so one Save call stores both new and existing options.
        /// Returns whether anything was stored, so callers redraw only then.
        /// </summary>
        private bool EditTriggerOption(WorkflowTriggerOption option)
        {
            var form = _selectValueManager.GetSelectValueFormForTriggerOption(option);
            // Any result other than OK leaves the option untouched. Its value is read from the
            // dialog only after OK.
            if (FormManagement.FormManager.OpenFormDialogInCenterOfMainForm(form) != DialogResult.OK) return false;
            option.Value = form.GetGeneratedValue();
            new WorkflowTriggerOptionService().Save(option);
            return true;
        }

        private void btnRemoveTriggerOption_Click(object sender, EventArgs e)
        {
            var option = (WorkflowTriggerOption)lstTriggerOptions.SelectedItem;
            if (option == null) return;
            // Deleted immediately, with no confirmation.
            new WorkflowTriggerOptionService().Delete(option);
            ShowWorkflow();
        }

        private void btnAddAction_Click(object sender, EventArgs e)
        {
            var actionEnum = (WorkflowActionEnum)cmbActionEnum.SelectedItem;
            if (SelectedWorkflow == null || actionEnum == null) return;
            // The action is inserted with null as its last argument and with no dialog. Its
            // options are added afterwards, once it is selected.
            new WorkflowActionService().Insert(WorkflowActionService.CreateWorkflowAction(SelectedWorkflow.WorkflowId, actionEnum.ActionEnumId, null));
            // Reloading the actions clears the action selection.
            ShowWorkflow();
        }

        /// <summary>
        /// The action's options are removed with it.
        /// </summary>
        private void btnRemoveAction_Click(object sender, EventArgs e)
        {
            var action = SelectedAction;
            if (action == null) return;
            var optionService = new WorkflowActionOptionService();
            foreach (var option in optionService.GetByActionId(action.ActionId))
                optionService.Delete(option);
            new WorkflowActionService().Delete(action);
            ShowWorkflow();
        }

        private void btnAddActionOption_Click(object sender, EventArgs e)
        {
            var optionEnum = (WorkflowActionOptionEnum)cmbActionOptionEnum.SelectedItem;
            if (SelectedAction == null || optionEnum == null) return;
            // Here the value comes before the action id, unlike the trigger option factory where
            // the workflow id comes first.
            var option = WorkflowActionOptionService.CreateWorkflowActionOption(optionEnum.ActionOptionEnumId, string.Empty, SelectedAction.ActionId);
            // Only the option list is redrawn, so the action stays selected.
            if (EditActionOption(option)) ShowActionOptions();
        }

        private void btnEditActionOption_Click(object sender, EventArgs e)
        {
            var option = (WorkflowActionOption)lstActionOptions.SelectedItem;
            if (option != null && EditActionOption(option)) ShowActionOptions();
        }

        private bool EditActionOption(WorkflowActionOption option)
        {
            var form = _selectValueManager.GetSelectValueFormForActionOption(option);
            if (FormManagement.FormManager.OpenFormDialogInCenterOfMainForm(form) != DialogResult.OK) return false;
            option.Value = form.GetGeneratedValue();
            new WorkflowActionOptionService().Save(option);
            return true;
        }

        private void btnRemoveActionOption_Click(object sender, EventArgs e)
        {
            var option = (WorkflowActionOption)lstActionOptions.SelectedItem;
            if (option == null) return;
            // Deleted immediately, with no confirmation. The action selection is kept because only
            // its option list is reloaded.
            new WorkflowActionOptionService().Delete(option);
            ShowActionOptions();
        }

        /// <summary>
        /// The cached workflows are reloaded so that the engine runs the edited ones, and the ribbon
        /// is rebuilt so that it shows their menu buttons.
        /// </summary>
        private void FormCreateWorkflow_FormClosed(object sender, FormClosedEventArgs e)
        {
            DesktopContextBase.CurrentSession.SqlDataCache.LoadWorkflows();
            FormManagement.FormManager.RefreshUiMenuLayout();
        }
    }
}
