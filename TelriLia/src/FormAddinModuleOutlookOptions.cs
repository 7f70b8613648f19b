/*
 * Dialog for the Outlook e-mail automation options. The constructor fills a drop-down with every
 * Outlook folder and loads the stored choices, and OK writes them back to the per-user settings.
 * Cancel writes nothing, since only btnOk_Click touches the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Domain.Registry;
using TelriLia.OutlookAddin;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TelriLia
{
    /// <summary>
    /// The Outlook automation options that OutlookAutomator reads on each tick: whether the e-mails
    /// in one Outlook folder are filed automatically, which folder, and whether they are filed
    /// straight into PelsaRio or sent to the TakeUp. They are saved to the registry settings on OK.
    /// </summary>
    internal class FormAddinModuleOutlookOptions : Form
    {
        private readonly CheckBox chkAutomationOn = new CheckBox();
        private readonly ComboBox cmbFolder = new ComboBox();
        private readonly RadioButton radFileDirect = new RadioButton();
        private readonly RadioButton radFileToTakeUp = new RadioButton();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public FormAddinModuleOutlookOptions()
        {
            InitializeComponent();

            RegistrySettings settings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // Both members are set before DataSource so the combo binds straight to each pair's
            // Key (entry id) and Value (folder path).
            cmbFolder.DisplayMember = "Value";
            cmbFolder.ValueMember = "Key";
            cmbFolder.DataSource = GetFolders();
            chkAutomationOn.Checked = settings.OutlookIsEmailAutomationOn;
            // With no stored folder, the combo keeps the first folder that the binding selects.
            if (!string.IsNullOrEmpty(settings.OutlookEmailAutomationFolderId))
                cmbFolder.SelectedValue = settings.OutlookEmailAutomationFolderId;
            // Both radio buttons come from one flag, so exactly one of them starts checked.
            radFileDirect.Checked = settings.OutlookIsAutomatedFilesToDirect;
            radFileToTakeUp.Checked = !settings.OutlookIsAutomatedFilesToDirect;
        }

        /// <summary>
        /// Every folder of every store, as entry id and folder path.
        /// </summary>
        private static List<KeyValuePair<string, string>> GetFolders()
        {
            Outlook.NameSpace nameSpace = OutlookAddinModule._app.GetNamespace("MAPI");
            var folders = new List<Outlook.MAPIFolder>();
            // Outlook stores count from 1, so the loop runs from 1 through Count, and one list
            // gathers the folders of all stores.
            for (int i = 1; i <= nameSpace.Stores.Count; i++)
                OutlookUtility.Get_All_Outlook_Folders(nameSpace.Stores[i].GetRootFolder(), folders);

            return folders.ConvertAll(folder => new KeyValuePair<string, string>(folder.EntryID, OutlookUtility.GetFolderPath(folder)));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            RegistrySettings settings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            settings.OutlookIsEmailAutomationOn = chkAutomationOn.Checked;
            // With no selection, as when no folder was found, an empty string is saved, which the
            // constructor reads as no stored folder.
            settings.OutlookEmailAutomationFolderId = (string)cmbFolder.SelectedValue ?? string.Empty;
            settings.OutlookIsAutomatedFilesToDirect = radFileDirect.Checked;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.chkAutomationOn.Text = "File the e-mails that arrive in this Outlook folder automatically:";
            this.chkAutomationOn.Location = new Point(12, 12);
            this.chkAutomationOn.Size = new Size(400, 24);
            this.cmbFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFolder.Location = new Point(30, 40);
            this.cmbFolder.Size = new Size(382, 24);
            this.radFileDirect.Text = "File them straight into PelsaRio";
            this.radFileDirect.Location = new Point(30, 74);
            this.radFileDirect.Size = new Size(382, 24);
            this.radFileToTakeUp.Text = "Send them to the TakeUp for indexing";
            this.radFileToTakeUp.Location = new Point(30, 100);
            this.radFileToTakeUp.Size = new Size(382, 24);
            this.btnOk.Text = "OK";
            this.btnOk.Location = new Point(256, 136);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(337, 136);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 172);
            this.Controls.AddRange(new Control[] { this.chkAutomationOn, this.cmbFolder, this.radFileDirect, this.radFileToTakeUp, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormAddinModuleOutlookOptions";
            this.Text = "Outlook Options";
        }
    }
}
