/*
 * Code-behind for the super-admin docked view: it loads, shows and saves system-information
 * settings, and runs bulk operations on property values. Load sets up the child controls and then
 * calls RefreshAll, which refills the property-type combos, the smart-folder filter text boxes,
 * the security tab, both relational views and the relational checkbox. Save_Click writes
 * everything through Save_All, mirrors the values into DesktopContextBase.CurrentSession, then
 * refreshes and reloads the tree and property controls. The split, Excel-update and linked-index
 * handlers read the dialogs folderBrowserDialog1 and openFileDialog1, so the matching Browse
 * button normally runs first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MeltaRex.Desktop.Ui.Base;
using WeifenLuo.WinFormsUI.Docking;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using ZendaRex.Helper.Csv;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;

using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms;
using MeltaRex.Desktop.Ui.Views.AdminSuper.Relational;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper
{
    public partial class AdminSuperView : MeltaRexDockableView
    {
        public AdminSuperView()
        {
            // Set before InitializeComponent, so the default dock state is already in place when
            // the view is built.
            _defaultDockState = DockState.Document;
            // The theme is applied after this call, so the designer-created controls already exist
            // when SetThemeForForm receives the form.
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForForm(this);
        }

        #region Event Handling

        /// <summary>
        /// Splits each value of the chosen TEXT property type that has the shape "last first1 sep
        /// first2" into "last first1" and "last first2"; values of any other shape are only
        /// recorded, never changed.
        /// </summary>
        private void btnAdvancedSplitIndex_Click(object sender, EventArgs e)
        {
            // The combo is bound to PropType objects in Refresh_Advanced_Index_Tab, so
            // SelectedItem is cast straight back to PropType.
            PropType splitType = (PropType)cmbAdvancedSplitIndexType.SelectedItem;

            if (MessageManager.Show_Question_YesNo("This operation will Split Index values from format 'lastname husbandfirstname and wifefirstname' into 2 different indexes 'lastname husbandfirstname' and 'lastname wifefirstname'. Do you wish to continue?") == DialogResult.No)
                return;

            // Holds the values that could not be split. Each of them is also added to the second
            // list, so both output files include them.
            List<ProcessedName> noProcessedItemslist = new List<ProcessedName>();
            List<ProcessedName> proccessedItemsList = new List<ProcessedName>();

            try
            {
                Cursor = Cursors.WaitCursor;

                BLDocumentManager blDocMgr = new BLDocumentManager(DesktopContextBase.CurrentSession);
                // select all existing 
                List<PropValue> resultList = blDocMgr.Select_Document_Property_Value_List_ByTypeID((int)splitType.Type_ID);

                foreach (PropValue val in resultList)
                {
                    // Split(' ') creates an empty token for every extra space, so "Smith  John and
                    // Mary" (double space) gives 5 tokens and is not split.
                    string[] names = val.Value_Display_Name.Trim().Split(' ');

                    // Only exactly four tokens qualify, for example "Smith John and Mary"; "Smith
                    // John Paul and Mary" is left as it is.
                    if (names.Length != 4)
                    {
                        ProcessedName pName = new ProcessedName();
                        pName.IndexId = val.Value_ID;
                        pName.OriginalName = val.Value_Display_Name;
                        proccessedItemsList.Add(pName);
                        noProcessedItemslist.Add(pName);
                        continue;
                    }

                    // The separator box is split on spaces, so the default "and &" accepts "and"
                    // or "&" in the third position, compared without regard to case ("AND" also
                    // matches).
                    if (!txtAdvancedSplitIndexAndSeperator.Text.Trim().Split(' ').Contains(names[2], StringComparer.OrdinalIgnoreCase))
                    {
                        ProcessedName pName = new ProcessedName();
                        pName.IndexId = val.Value_ID;
                        pName.OriginalName = val.Value_Display_Name;
                        proccessedItemsList.Add(pName);
                        noProcessedItemslist.Add(pName);
                        continue;
                    }

                    ProcessedName splitName = new ProcessedName();
                    splitName.IndexId = val.Value_ID;
                    splitName.OriginalName = val.Value_Display_Name;
                    // Worked example: "Smith John and Mary" gives FatherName "Smith John" and
                    // MotherName "Smith Mary"; the surname token names[0] is put in front of both
                    // first names.
                    splitName.FatherName = names[0] + " " + names[1];
                    splitName.MotherName = names[0] + " " + names[3];
                    proccessedItemsList.Add(splitName);

                    // Called for every value that qualifies, with the preview checkbox state
                    // passed along, whether or not preview mode is on.
                    PropValuesSplitter.SplitIndexes(DesktopContextBase.CurrentSession, val, val.Property_Type_ID, names[0] + " " + names[1], names[0] + " " + names[3], chkNameSplitOnlyOuputToTextfile.Checked);
                }
            }
            finally
            {
                // Only the cursor is reset here. An exception still propagates, so the message,
                // the output files and RefreshAll below are skipped.
                Cursor = Cursors.Default;
            }

            if (!chkNameSplitOnlyOuputToTextfile.Checked)
            {
                MessageManager.Show_Information("Indexes split sucessfully.");
            }
            else
            {
                // Preview output: one tab-separated line per value (id, original, father, mother);
                // for unsplit values the last two fields are empty because null concatenates as
                // "".
                List<string> processedOutputlist = new List<string>();
                proccessedItemsList.ForEach(val => processedOutputlist.Add(val.IndexId + "\t" + val.OriginalName + "\t" + val.FatherName + "\t" + val.MotherName));
                // The folder comes from folderBrowserDialog1.SelectedPath, which button1_Click
                // sets; the path shown in txtSplitNamePreviewFolder is not read here.
                System.IO.File.WriteAllLines(folderBrowserDialog1.SelectedPath + "\\SplitChanges.txt", processedOutputlist.ToArray());

                List<string> cannotProcessedOutputlist = new List<string>();
                // CannotSplitChanges.txt lists only the id and original text of each value that
                // did not qualify.
                noProcessedItemslist.ForEach(val => cannotProcessedOutputlist.Add(val.IndexId + "\t" + val.OriginalName));
                System.IO.File.WriteAllLines(folderBrowserDialog1.SelectedPath + "\\CannotSplitChanges.txt", cannotProcessedOutputlist.ToArray());


                MessageManager.Show_Information("Indexes preview created.");
            }
            RefreshAll();
        }

        /// <summary>
        /// Browse button for the split preview folder. It copies the dialog's SelectedPath into the
        /// text box even if the dialog is cancelled, in which case the previous path is kept.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormManager.OpenCommonDialogInCenterOfMainForm(folderBrowserDialog1);
            txtSplitNamePreviewFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnAdvancedDownloadExcelTemplate_Click(object sender, EventArgs e)
        {
            // The template is looked up in the folder of the executing assembly and then opened
            // with Run_File_Process.
            string strFolderPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string strDownloadPath = strFolderPath + @"\UpdateIndexValuesTemplate.xls";
            CommonFunction.Run_File_Process(strDownloadPath, null, null, false, false, null);
        }

        /// <summary>
        /// Shares openFileDialog1 with the linked-index Browse button, so FileName holds whichever
        /// file was picked last.
        /// </summary>
        private void btnAdvancedBrowseExcelFilePath_Click(object sender, EventArgs e)
        {
            FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1);
            txtAdvancedExcelFilePath.Text = openFileDialog1.FileName;
        }

        private void btnAdvancedUpdateIndexValuesFromExcel_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageManager.Show_Question_YesNo("This will modify the index selected against the excel file selected. Are you sure you want to do this?")) return;

            try
            {
                Cursor = Cursors.WaitCursor;
                // Passes the file path from the text box and the split tab's preview checkbox
                // state to the updater, which then does all the file processing.
                PropValueAdvancedExcelUpdater advExcelUpdater = new PropValueAdvancedExcelUpdater(DesktopContextBase.CurrentSession, txtAdvancedExcelFilePath.Text, chkNameSplitOnlyOuputToTextfile.Checked);
                advExcelUpdater.Execute();
                MessageManager.Show_Information("Finished processing tab delimited text file.");
            }
            finally
            {
                Cursor = Cursors.Default;
                // In finally, so the tab data is refreshed even when Execute throws.
                RefreshAll();
            }
        }

        private void btnAdvancedLinkedIndexesDownloadExcelTemplate_Click(object sender, EventArgs e)
        {
            string strFolderPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string strDownloadPath = strFolderPath + @"\CreateLinkedIndexValuesTemplate.xls";
            CommonFunction.Run_File_Process(strDownloadPath, null, null, false, false, null);
        }

        /// <summary>
        /// The property-type group is needed only for lookup by name, so it is enabled only when
        /// "By Index Id" is unchecked; the designer checks that button by default, so the group
        /// starts out disabled.
        /// </summary>
        private void radAdvancedByIndexIds_CheckedChanged(object sender, EventArgs e)
        {
            grpAdvancedIndexRelationshipsIndexType.Enabled = !radAdvancedByIndexIds.Checked;
        }

        private void btnAdvancedLinkedIndexRelationshipsBrowse_Click(object sender, EventArgs e)
        {
            FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1);
            txtAdvancedLinkedIndexRelationshipsPath.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Imports rows of up to ten linked values from a tab-delimited file. Each row that has at
        /// least one match in the database becomes one link group holding every matched value.
        /// </summary>
        private void btnAdvancedCreateLinkedIndexes_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageManager.Show_Question_YesNo("This will import index linked relatiohsips. Are you sure you want to do this?")) return;

            try
            {
                Cursor = Cursors.WaitCursor;
                BLDocumentManager docMgr = new BLDocumentManager(DesktopContextBase.CurrentSession);

                CsvImportManager csvImport = new CsvImportManager();
                // Columns are later read by name ("Index 1" to "Index 10"), so the file must
                // supply those column names.
                DataTable fileContents = csvImport.ReadTabDelimitedFileToDataTable(txtAdvancedLinkedIndexRelationshipsPath.Text);

                // The first DataTable row is always skipped, on top of whatever the reader treated
                // as column names.
                bool foundHeaderRow = true;

                foreach (DataRow row in fileContents.Rows)
                {
                    if (foundHeaderRow)
                    {
                        foundHeaderRow = false;
                        continue;
                    }

                    List<string> list = new List<string>();
                    list.Add(row["Index 1"].ToString().Trim());
                    list.Add(row["Index 2"].ToString().Trim());
                    list.Add(row["Index 3"].ToString().Trim());
                    list.Add(row["Index 4"].ToString().Trim());
                    list.Add(row["Index 5"].ToString().Trim());
                    list.Add(row["Index 6"].ToString().Trim());
                    list.Add(row["Index 7"].ToString().Trim());
                    list.Add(row["Index 8"].ToString().Trim());
                    list.Add(row["Index 9"].ToString().Trim());
                    list.Add(row["Index 10"].ToString().Trim());

                    // Rows where all ten cells are empty after trimming produce no group.
                    if (list.FindAll(x => x != string.Empty).Count > 0)
                    {
                        DocumentPropertyValueLinkGroupService linkGroupService = new DocumentPropertyValueLinkGroupService();
                        // The group is created lazily on the first value found in the database, so
                        // a row with no matches inserts no empty group. Example: cells
                        // "12","","99" where only 12 exists insert one group that links 12 only.
                        DocumentPropertyValueLinkGroup linkGroup = null;

                        if (radAdvancedByIndexIds.Checked)
                        {
                            foreach (var indexIdFromFile in list.FindAll(x => x != string.Empty))
                            {
                                // Convert.ToInt32 throws on non-numeric text; the exception leaves
                                // the loop, and groups from earlier rows stay inserted.
                                int indexId = Convert.ToInt32(indexIdFromFile);
                                var readFromDB = docMgr.Read_Document_Property_Value_ByID(indexId);

                                if (readFromDB != null)
                                {
                                    if (linkGroup == null)
                                    {
                                        linkGroup = new DocumentPropertyValueLinkGroup();
                                        linkGroupService.Insert(linkGroup);
                                    }
                                    DocumentPropertyValueLinkGroupXdocumentPropertyValueService grpx = new DocumentPropertyValueLinkGroupXdocumentPropertyValueService();
                                    DocumentPropertyValueLinkGroupXdocumentPropertyValue newLinkItem = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(linkGroup.Id, indexId);
                                    grpx.Insert(newLinkItem);
                                }
                            }
                        }
                        else
                        {
                            foreach (var indexNameFromFile in list.FindAll(x => x != string.Empty))
                            {
                                // The combo's ValueMember is Type_ID, so SelectedValue gives the
                                // property type that the names are matched against.
                                int typeId = Convert.ToInt32(cmbAdvancedImportLindexIndexRelationships.SelectedValue);
                                var readFromDB = docMgr.Read_Document_Property_Value_ByDisplayName(typeId, indexNameFromFile, true);

                                if (readFromDB != null)
                                {
                                    if (linkGroup == null)
                                    {
                                        linkGroup = new DocumentPropertyValueLinkGroup();
                                        linkGroupService.Insert(linkGroup);
                                    }
                                    DocumentPropertyValueLinkGroupXdocumentPropertyValueService grpx = new DocumentPropertyValueLinkGroupXdocumentPropertyValueService();
                                    // In name mode the link stores the Value_ID read back from the
                                    // database, not the text from the file.
                                    DocumentPropertyValueLinkGroupXdocumentPropertyValue newLinkItem = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(linkGroup.Id, readFromDB.Value_ID);
                                    grpx.Insert(newLinkItem);
                                }
                            }
                        }
                    }
                }
                MessageManager.Show_Information("Finished processing tab delimited text file.");
            }
            finally
            {
                Cursor = Cursors.Default;
                // Runs in finally, so the view is refreshed even after a partial import.
                RefreshAll();
            }
        }

        /// <summary>
        /// Clears the "filter ON" saved-search XML both in the live session and in stored system
        /// information, so the current session does not need a reload.
        /// </summary>
        private void btnSelectDefaultForIndexFilterOn_Click(object sender, EventArgs e)
        {
            DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml = null;
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOnSavedSearchXml, null);
            return;
        }

        /// <summary>
        /// Copies the XML of a saved search chosen in a dialog into the "filter ON" setting, both
        /// in the session and in storage.
        /// </summary>
        private void btnSelectFavouriteForIndexFilterOn_Click(object sender, EventArgs e)
        {
            FormSelectSavedSearchId formSelectTemplate = new FormSelectSavedSearchId(null);
            if (formSelectTemplate.ShowDialog() != DialogResult.OK) return;

            // short.Parse throws if the dialog's value is not a number that fits in a short.
            short searchId = short.Parse(formSelectTemplate.GetGeneratedValue());
            SearchService ss = new SearchService();

            MeltaRex.NetTiers.Entities.Search search = ss.GetSearchBySearchId(searchId);
            DesktopContextBase.CurrentSession.IndexViewFilterOnSavedSearchXml = search.SearchDataXmlText;
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOnSavedSearchXml, search.SearchDataXmlText);
            return;
        }

        /// <summary>
        /// Same as the ON default handler, but for the "filter OFF" XML key and session property.
        /// </summary>
        private void btnSelectDefaultForIndexFilterOFF_Click(object sender, EventArgs e)
        {
            DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml = null;
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOffSavedSearchXml, null);
            return;
        }

        /// <summary>
        /// Same as the ON saved-search handler, but writes the "filter OFF" XML key and session
        /// property.
        /// </summary>
        private void btnSelectFavouriteForIndexFilterOFF_Click(object sender, EventArgs e)
        {
            FormSelectSavedSearchId formSelectTemplate = new FormSelectSavedSearchId(null);
            if (formSelectTemplate.ShowDialog() != DialogResult.OK) return;

            short searchId = short.Parse(formSelectTemplate.GetGeneratedValue());
            SearchService ss = new SearchService();

            MeltaRex.NetTiers.Entities.Search search = ss.GetSearchBySearchId(searchId);
            DesktopContextBase.CurrentSession.IndexViewFilterOffSavedSearchXml = search.SearchDataXmlText;
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOffSavedSearchXml, search.SearchDataXmlText);
            return;
        }

        /// <summary>
        /// Only changes what the two relational views show; the setting is stored only by Save_All,
        /// and RefreshAll resets the checkbox from stored data.
        /// </summary>
        private void chkRelationalIndexesEnabled_Click(object sender, EventArgs e)
        {
            ucRelationalView1.ChangeVisibilityOfRelationalIndexes(chkRelationalIndexesEnabled.Checked);
            ucRelationalView2.ChangeVisibilityOfRelationalIndexes(chkRelationalIndexesEnabled.Checked);
        }

        #endregion

        #region UI Methods

        /// <summary>
        /// Child controls are initialised before RefreshAll so that it refreshes controls that are
        /// already set up.
        /// </summary>
        private void Form_DockContent_AdminIndexes_Load(object sender, EventArgs e)
        {
            ucSuperBeta1.LoadControl();
            ChangeVisibilityOfAdvancedOperations();
            ucJoinPropTypeView1.InitalizeControl();
            // The initial enabled flag is read from the session's SqlDataCache, while RefreshAll
            // reads the same key from CurrentDbConn's cache.
            var isRelationalEnabled = Convert.ToBoolean(DesktopContextBase.CurrentSession.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsRelationalIndexesAdminEnabled).Information_Value);
            // The two relational views share one control type and differ only in the property
            // category they get (UserDefined or Workflow).
            ucRelationalView1.InitalizeControl(isRelationalEnabled, PropType.EnumPropertyCategory.UserDefined);
            ucRelationalView2.InitalizeControl(isRelationalEnabled, PropType.EnumPropertyCategory.Workflow);

            RefreshAll();
        }

        /// <summary>
        /// Always sets the Advanced Operations panel to visible; no condition is checked.
        /// </summary>
        private void ChangeVisibilityOfAdvancedOperations()
        {
            bool visi = true;
            pnlAdvancedOperations.Visible = visi;
            return;
        }

        private void Form_DockContent_AdminIndexes_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the toolbar Refresh button in the designer.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            RefreshAll();
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Reloads every tab from stored data, which discards unsaved edits, including the
        /// relational checkbox state.
        /// </summary>
        private void RefreshAll()
        {
            Refresh_Advanced_Index_Tab();
            RefreshViewTab();
            RefreshSecurityTab();
            ucRelationalView1.RefreshRelationalTab();
            ucRelationalView2.RefreshRelationalTab();
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            SystemInfo sysInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.IsRelationalIndexesAdminEnabled);
            // The visibility calls below reuse the value just read, so both relational views match
            // the stored flag.
            chkRelationalIndexesEnabled.Checked = Convert.ToBoolean(sysInfo.Information_Value);
            ucRelationalView1.ChangeVisibilityOfRelationalIndexes(chkRelationalIndexesEnabled.Checked);
            ucRelationalView2.ChangeVisibilityOfRelationalIndexes(chkRelationalIndexesEnabled.Checked);
        }

        private void RefreshSecurityTab()
        {
            userControlSecurity1.LoadControl();
        }
  
        private void RefreshViewTab()
        {
            // The tooltip passes SettingsManager.DefaultIndexViewFilterTooltip as the second
            // argument; the other keys pass string.Empty.
            txtIndexViewFilterTooltip.Text = DesktopContextBase.CurrentDbConn.SqlDataCache.
                GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterTooltip, SettingsManager.DefaultIndexViewFilterTooltip);

            txtIndexViewFilterOnCaption.Text = DesktopContextBase.CurrentDbConn.SqlDataCache.
                GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOnCaption, string.Empty);

            txtIndexViewFilterOnTypeIds.Text = DesktopContextBase.CurrentDbConn.SqlDataCache.
                GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOnTypeIds, string.Empty);


            txtIndexViewFilterOffCaption.Text = DesktopContextBase.CurrentDbConn.SqlDataCache.
                GetSystemInformationByKey(EnumSystemInformationKey.IndexViewFilterOffCaption, string.Empty);
        }

        #endregion

        #region Save

        /// <summary>
        /// Order matters: save first, then refresh from what was stored, then reload the tree and
        /// property controls so the rest of the UI picks up the changes.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            Save_All();
            RefreshAll();
            FormManager.ReloadTreeView();
            FormManager.ReloadPropsControls();
        }

        /// <summary>
        /// Writes each setting to system information and then copies it onto CurrentSession, so the
        /// running session uses the new values at once.
        /// </summary>
        private void Save_All()
        {
            BLSystemInformationManager blSysManager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            ucSuperBeta1.SaveControl();

            // The flag is stored as bool.ToString(), "True" or "False", which Convert.ToBoolean in
            // Load and RefreshAll reads back.
            blSysManager.Save_System_Information(EnumSystemInformationKey.IsRelationalIndexesAdminEnabled, chkRelationalIndexesEnabled.Checked.ToString());
            DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled = chkRelationalIndexesEnabled.Checked;

            ucRelationalView1.SaveAll();
            ucRelationalView2.SaveAll();

            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterTooltip, txtIndexViewFilterTooltip.Text.ToString());
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOffCaption, txtIndexViewFilterOffCaption.Text.ToString());
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOnCaption, txtIndexViewFilterOnCaption.Text.ToString());
            blSysManager.Save_System_Information(EnumSystemInformationKey.IndexViewFilterOnTypeIds, txtIndexViewFilterOnTypeIds.Text.ToString());

            // The tooltip is saved above but, unlike the captions and type ids, is not copied onto
            // the session here.
            DesktopContextBase.CurrentSession.IndexViewFilterOnCaption = txtIndexViewFilterOnCaption.Text;
            DesktopContextBase.CurrentSession.IndexViewFilterOnTypeIds = txtIndexViewFilterOnTypeIds.Text;
            DesktopContextBase.CurrentSession.IndexViewFilterOffCaption = txtIndexViewFilterOffCaption.Text;
            userControlVersOptions1.Save();
        }

        #endregion

        #region Refresh Individual Tab Methods

        /// <summary>
        /// Fills both Advanced Operations combos with the viewable user-defined property types that
        /// have the TEXT data type.
        /// </summary>
        private void Refresh_Advanced_Index_Tab()
        {
            BLDocumentManager blDocMgr = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // select all types that are lindex type
            List<PropType> allTypes = blDocMgr.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            // Removes every non-TEXT type, since the split and name-lookup operations work on
            // display text.
            allTypes.RemoveAll(val => val.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT);

            cmbAdvancedSplitIndexType.DisplayMember = "Type_Display_Name";
            cmbAdvancedSplitIndexType.DataSource = allTypes;

            // The second combo gets its own copy of the list; binding both combos to the same list
            // object would share one CurrencyManager and keep their selections in sync.
            List<PropType> allTypesForRelat = new List<PropType>(allTypes.ToArray());
            cmbAdvancedImportLindexIndexRelationships.DisplayMember = "Type_Display_Name";
            cmbAdvancedImportLindexIndexRelationships.ValueMember = "Type_ID";
            cmbAdvancedImportLindexIndexRelationships.DataSource = allTypesForRelat;
        }

        #endregion
    }
}
