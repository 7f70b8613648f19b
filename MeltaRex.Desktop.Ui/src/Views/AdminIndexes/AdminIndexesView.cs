/*
 * Provides a docked, tabbed admin window for property types and values. It merges one text type
 * into another type or into each document's summary, deletes single values, groups values into
 * links, keeps the file and email metadata ignore lists, and hosts child controls for setup,
 * casing, cloning, joining, clean-up, bulk updates and CSV fill. The constructor builds two lookup
 * controls and the replace control in code and places them into the designer layout. Load calls
 * RefreshTabs to fill every tab. RefreshAll also reloads the tree view and property controls
 * through FormManager, and Save runs Save_All before RefreshAll. The type combo handlers retarget
 * the lookups by rewriting their InfiniteLookUpData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Data;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Desktop.Ui.Views.CsvAutoComplete;
using MeltaRex.NetTiers.Services;


using MeltaRex.Desktop.Ui.Views.BulkIndexUpdater;
using MeltaRex.FileMetadata;
using MeltaRex.Domain;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    public partial class AdminIndexesView : MeltaRex.Desktop.Ui.Base.MeltaRexDockableView
    {
        public AdminIndexesView()
            : base()
        {
            // Sets the base view's default dock state so the view opens as a document tab in the
            // dock panel rather than as a tool window.
            _defaultDockState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            // Every designer field is null until this call, so all the setup below must follow it.
            InitializeComponent();

            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForForm(this);
            // Hands this view to both setup controls, which exist only after InitializeComponent
            // has run.
            userControlAdminIndexes1.SetParentForm(this);
            ucSetupWorkflowProperty1.SetParentForm(this);

            ucFileDescription1.InitalizeControl();

            // The lookup starts with no property type.
            // cmbIndexTypeDeleteValue_SelectedIndexChanged sets its PropType later, once a type is
            // chosen on the Delete tab.
            InfiniteLookUpData dataToSend = new InfiniteLookUpData(null, null, false, false, true, false, false, false, null, null, IndexToolSettingsAreaEnum.AdminDeleteValue);
            cmbIndexValueDeleteValue = new UcInfiniteLookUpView(dataToSend);
            cmbIndexValueDeleteValue.Dock = DockStyle.Fill;
            cmbIndexValueDeleteValue.Location = new System.Drawing.Point(108, 33);
            cmbIndexValueDeleteValue.Name = "cmbIndexValueDeleteValue";
            cmbIndexValueDeleteValue.Size = new System.Drawing.Size(580, 22);
            cmbIndexValueDeleteValue.TabIndex = 41;
            // Cell (column 1, row 1) sits beside label5 "Property:" and left of the Delete button
            // in column 2. Because Dock is Fill, the cell decides the final bounds and the
            // Location and Size above are overridden.
            tableLayoutPanel1.Controls.Add(this.cmbIndexValueDeleteValue, 1, 1);

            // Initialised only after the control has been added to the table.
            cmbIndexValueDeleteValue.InitalizeControl();

            // The field is typed as UserControl, so RefreshTabs checks the runtime type before
            // calling RefreshAll. Here the beta variant is the one created, and its refresh
            // request reloads this whole view through RefreshAll.
            this.userControlReplaceProperty1 = new UserControlBetaReplaceProperty();
            ((UserControlBetaReplaceProperty)this.userControlReplaceProperty1).RefreshParentRequest += new System.EventHandler(FormDockContentAdminIndexes_RefreshParentRequest);

            userControlReplaceProperty1.Dock = DockStyle.Fill;
            // Fills the Replace tab, which the designer leaves empty.
            tabPage5.Controls.Add(this.userControlReplaceProperty1);

            // Built the same way as the delete lookup, but with the linking area and without
            // docking. Its Location and Size place it under label8 "Property:" inside grpLinking.
            InfiniteLookUpData dataToSendFromLinking = new InfiniteLookUpData(null, null, false, false, true, false, false, false, null, null, IndexToolSettingsAreaEnum.LinkingProperties);
            cmbLinkingIndexValue = new UcInfiniteLookUpView(dataToSendFromLinking);
            cmbLinkingIndexValue.Location = new System.Drawing.Point(8, 170);
            cmbLinkingIndexValue.Name = "cmbLinkingIndexValue";
            cmbLinkingIndexValue.Size = new System.Drawing.Size(217, 22);
            cmbLinkingIndexValue.TabIndex = 47;
            grpLinking.Controls.Add(this.cmbLinkingIndexValue);

            cmbLinkingIndexValue.InitalizeControl();

            ucBulkIndexUpdaterView2.InitalizeControl();
        }
        /// <summary>
        /// Runs in one of two modes chosen by chkMergeIntoDocumentSummary. Either mode ends by
        /// deleting the source type, unless the user declines the prompt, a check fails, or an
        /// exception is caught.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            BLDocumentManager blDocManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            PropType mergedFromType = (PropType)cmbMergeFromIndexType.SelectedItem;
            PropType mergedIntoType = (PropType)cmbMergeIntoIndexType.SelectedItem;

            if (!chkMergeIntoDocumentSummary.Checked)//merge into selected index type
            {
                // Types are compared by id, not by display name.
                if (mergedFromType.Type_ID == mergedIntoType.Type_ID)
                {
                    MessageManager.Show_Warning("You cannot merge a type into the same type.");
                    return;
                }

                if (MessageManager.Show_Question_YesNo(String.Format("This operation will merge all properties from property type: '{0}' into property type: '{1}'. Do you wish to continue?", mergedFromType.Type_Display_Name, mergedIntoType.Type_Display_Name)) == DialogResult.No)
                    return;

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Both value lists are read once, before any value is moved or deleted.
                    List<PropValue> mergeFrom = blDocManager.Select_Document_Property_Value_List_ByTypeID((int)mergedFromType.Type_ID);
                    List<PropValue> mergeInto = blDocManager.Select_Document_Property_Value_List_ByTypeID((int)mergedIntoType.Type_ID);

                    foreach (PropValue pVal in mergeFrom)
                    {
                        // Values match when they are equal after trailing whitespace is trimmed,
                        // and the comparison is case-sensitive. For example, "Acme " matches
                        // "Acme", but "acme" does not.
                        PropValue matchingPVal = mergeInto.Find(val => val.Value_Display_Name.TrimEnd() == pVal.Value_Display_Name.TrimEnd());

                        if (matchingPVal != null)//A type with matching value exists.  Find all docs with pVal and add them to mergeInto, then delete pval.
                        {
                            // The documents holding the source value are collected before that
                            // value is deleted, so the loop below still knows which documents to
                            // re-point at the matching value.
                            List<int> docInfoIdsList = blDocManager.Select_Document_Info_IDs_List_ByPropertyValueId((int)pVal.Value_ID);

                            PropValueDeleter_WithTrans deleter = new PropValueDeleter_WithTrans(DesktopContextBase.CurrentSession, pVal.Value_ID);
                            deleter.Execute();                            

                            foreach (int _diId in docInfoIdsList)
                            {
                                // The target value's document list is read again for each
                                // document. For example, if documents 4 and 9 held the source
                                // value and document 9 already holds the target value, only
                                // document 4 gets a new record.
                                List<int> recordIds = blDocManager.Select_Document_Info_IDs_List_ByPropertyValueId(matchingPVal.Value_ID);
                                //Only add new record id doesn't exist already
                                if (!recordIds.Exists(val => val == _diId))
                                {
                                    blDocManager.Insert_Document_Property_Record(_diId, matchingPVal.Value_ID, matchingPVal.Value_Display_Name, mergedIntoType.Type_System_Name);
                                }
                            }
                        }
                        else//No matching type, simply alter the value's type id to the new type and we are done.
                        {
                            // With no name clash, the value keeps its Value_ID and only changes
                            // type, so its existing document records stay attached.
                            pVal.Property_Type_ID = mergedIntoType.Type_ID;

                            PropValueUpdater pVUpdater = new PropValueUpdater(DesktopContextBase.CurrentSession, pVal);
                            pVUpdater.Execute();
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Any exception is reported and ends the handler. The finally block still
                    // restores the cursor, and the source type is not deleted.
                    MessageManager.Show_Warning("The merge could not be completed: " + ex.Message);
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            else if (chkMergeIntoDocumentSummary.Checked)
            {
                // In this mode the Into combo is disabled, so only the source type drives the
                // merge.
                if (MessageManager.Show_Question_YesNo(String.Format("This operation will merge all properties from property type: '{0}' into the document summary. Do you wish to continue?", mergedFromType.Type_Display_Name, mergedIntoType.Type_Display_Name)) == DialogResult.No)
                    return;

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Document summaries are stored as values of the system type named
                    // "Document_Summary", read here from the cache.
                    PropType docSummaryType = blDocManager.Read_Document_Property_Type_BySystemName_FromCache("Document_Summary", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.DocumentInfo);
                    //Get all document infos
                    TList<DocumentInfo> allDocuments = new TList<DocumentInfo>();
                    // This transaction only reads every DocumentInfo row, and it commits before
                    // any change is made.
                    using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
                    {
                        transactionManager.BeginTransaction();
                        allDocuments = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentInfoProvider.GetAll(transactionManager);
                        transactionManager.Commit();
                    }

                    // Only the provider Insert and Update calls below are given this transaction.
                    // The BLDocumentManager calls are not passed it.
                    using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
                    {
                        transactionManager.BeginTransaction();
                        foreach (DocumentInfo di in allDocuments)
                        {
                            //Every record for this document
                            List<PropValue> recordPvalList = blDocManager.Select_Document_Property_Value_List_ByDocumentID(di.DocumentId, PropType.Static_Type_Enum.ALL);

                            //Merged type values only
                            List<PropValue> mergeFromPvalList = recordPvalList.FindAll(val => val.Property_Type_ID == mergedFromType.Type_ID);

                            //Skip any document that does not have any mergeFromValues, OR
                            //THERE IS ONLY ONE RECORD WITH NO VALUE
                            if (mergeFromPvalList.Count == 0 || (mergeFromPvalList.Count == 1 && mergeFromPvalList[0].Value_Display_Name == string.Empty))
                                continue;

                            //Find any existing document summaries and delete them from records;
                            List<PropValue> summaryPvalList = recordPvalList.FindAll(val => val.Property_Type_ID == docSummaryType.Type_ID);

                            // Every summary value is taken off this document, and stays for the other
                            // documents that share it. Only the first one's text can survive here,
                            // through the prefix or postfix step.
                            foreach (PropValue docSummaryPval in summaryPvalList)
                            {
                                // Removes this document's link to each summary value. The values
                                // themselves are not deleted by this call.
                                blDocManager.Delete_Document_Property_Record(di.DocumentId, docSummaryPval.Value_ID, string.Empty);
                            }


                            //Concatenate everything together.
                            string newFullSummary = string.Empty;

                            //The values for record
                            foreach (PropValue recordMergeFromPval in mergeFromPvalList)
                            {
                                // Values are joined in list order, with the separator between
                                // them. For example, "A", "B" and "C" with separator "-" give
                                // "A-B-C".
                                newFullSummary += recordMergeFromPval.Value_Display_Name;

                                // No separator is added after the element that is the list's last
                                // item.
                                if (mergeFromPvalList.Last() != recordMergeFromPval)
                                    newFullSummary += txtMergeSeperator.Text;
                            }

                            //Append the summary supplied
                            if (summaryPvalList.Count > 0 && summaryPvalList[0].Value_Display_Name != string.Empty)
                                if (radMergePostfixIndex.Checked)
                                    newFullSummary = summaryPvalList[0].Value_Display_Name + txtMergeSeperator.Text + newFullSummary;
                                else if (radMergePrefixIndex.Checked)
                                    newFullSummary = newFullSummary + txtMergeSeperator.Text + summaryPvalList[0].Value_Display_Name;


                            //Insert a value record with the new index
                            int newValueId = -1;
                            // With an existing summary "Old", values "A" and "B", and separator
                            // "-", Postfix gives "Old-A-B", Prefix gives "A-B-Old", and Replace
                            // leaves "A-B" because neither branch runs. An existing summary value
                            // with the same text is reused rather than created again.
                            PropValue addToPropVal = blDocManager.Read_Document_Property_Value_ByDisplayName(docSummaryType.Type_ID, newFullSummary, true);
                            if (addToPropVal == null)//create new from our concatentation
                            {
                                DocumentPropertyValue newPVal = new DocumentPropertyValue();
                                newPVal.PropertyValueDisplayName = newFullSummary;
                                newPVal.PropertyTypeId = docSummaryType.Type_ID;
                                // The new value is inserted inside the open transaction. After
                                // Insert the provider fills in PropertyValueId, which is read on
                                // the next line.
                                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueProvider.Insert(transactionManager, newPVal);
                                newValueId = newPVal.PropertyValueId;
                            }
                            else //value already exists in database
                            {
                                newValueId = addToPropVal.Value_ID;
                            }

                            // Links the document to the summary value. The Into type's system name
                            // is still passed, because the disabled combo keeps its last
                            // selection.
                            blDocManager.Insert_Document_Property_Record(di.DocumentId, newValueId, newFullSummary, (mergedIntoType == null) ? null : mergedIntoType.Type_System_Name);
                            // The DocumentInfo summary column is set to the same text as the new
                            // record, then saved in the same transaction.
                            di.DocumentSummary = newFullSummary;
                            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentInfoProvider.Update(transactionManager, di);
                        }
                        // Commits once, after every document has been handled. An exception thrown
                        // earlier skips the commit and goes to the catch below.
                        transactionManager.Commit();
                    }

                }
                catch (Exception ex)
                {
                    MessageManager.Show_Warning("The merge could not be completed: " + ex.Message);
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            //Delete the mergedFrom index
            PropTypeDeleter deleter1 = new PropTypeDeleter(DesktopContextBase.CurrentSession, mergedFromType.Type_ID);
            // Reached only after one of the two modes finishes without returning early.
            deleter1.Execute();
            
            MessageManager.Show_Information("Property types merged sucessfully.");
            // Other windows are also reloaded, because the types and values they show have
            // changed.
            RefreshAll();
        }

        /// <summary>
        /// Also runs when Refresh_Delete_Index_Value_Tab rebinds or reselects this combo. An index
        /// of -1 means no type is selected, and the handler does nothing.
        /// </summary>
        private void cmbIndexTypeDeleteValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            if (cmbIndexTypeDeleteValue.SelectedIndex == -1) return;
            PropType selectedType = (PropType)cmbIndexTypeDeleteValue.SelectedItem;

            // The lookup's current settings are read, changed and written back, so only the
            // property type changes. The old text is then cleared and the control reloaded for the
            // new type.
            InfiniteLookUpData dataToSend = cmbIndexValueDeleteValue.GetLookUpData();
            dataToSend.PropType = selectedType;

            cmbIndexValueDeleteValue.SetLookUpData(dataToSend);
            cmbIndexValueDeleteValue.ClearText();
            cmbIndexValueDeleteValue.InitalizeControl();
            cmbIndexValueDeleteValue.Focus();
        }
        /// <summary>
        /// Nothing happens unless the lookup resolves its text to an existing value and the user
        /// answers Yes.
        /// </summary>
        private void btnDeleteIndexValue_Click(object sender, EventArgs e)
        {
            PropValue selectedValue = null;
            selectedValue = cmbIndexValueDeleteValue.GetSelectedPropertyValue(true);

            if (selectedValue == null) return;

            if (DialogResult.Yes == MessageManager.Show_Question_YesNo("Do you wish to delete property: '" + selectedValue.Value_Display_Name + "' ?"))
            {
                // Deletes by value id. RefreshAll then reloads this view and the other windows
                // that show values.
                PropValueDeleter_WithTrans deleter = new PropValueDeleter_WithTrans(DesktopContextBase.CurrentSession, selectedValue.Value_ID);
                deleter.Execute();

                MessageManager.Show_Information("Property deleted successfully.");
                RefreshAll();
            }
        }
        /// <summary>
        /// Fills the linking type combo with the editable types of the chosen category. Selecting
        /// index 0 fires cmbLinkingIndexType_SelectedIndexChanged, which points the value lookup at
        /// that type.
        /// </summary>
        private void cmbLinkedIndexCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            if (cmbLinkedIndexCategory.SelectedIndex == -1) return;
            // The category list holds byte keys, and each key is cast directly to
            // EnumPropertyCategory.
            KeyValuePair<byte, string> selectedCategory = (KeyValuePair<byte, string>)cmbLinkedIndexCategory.SelectedItem;

            List<PropType> result = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.Edit, PropType.Static_Type_Enum.ALL,
                null, null, (PropType.EnumPropertyCategory)selectedCategory.Key, false, null);

            cmbLinkingIndexType.DisplayMember = "Type_Display_Name";
            cmbLinkingIndexType.DataSource = result;
            if (result.Count > 0)
                cmbLinkingIndexType.SelectedIndex = 0;
        }
        /// <summary>
        /// Unlike the delete tab, this handler does not clear the lookup's text before reloading
        /// it.
        /// </summary>
        private void cmbLinkingIndexType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbLinkingIndexType.SelectedIndex == -1) return;
            PropType selectedType = (PropType)cmbLinkingIndexType.SelectedItem;

            InfiniteLookUpData dataToSend = cmbLinkingIndexValue.GetLookUpData();
            dataToSend.PropType = selectedType;
            cmbLinkingIndexValue.SetLookUpData(dataToSend);

            cmbLinkingIndexValue.InitalizeControl();
        }
        private void chkLinkingEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox and its panel are both hidden in the designer.
            grpLinking.Enabled = chkLinkingEnabled.Checked;
        }
        /// <summary>
        /// Creates a new, empty link group and puts the chosen value in it as the group's first
        /// member. Both inserts share one transaction.
        /// </summary>
        private void btnAddLinkGroup_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbLinkingIndexValue.Text)) return;
            PropValue selectedValue = null;
            selectedValue = cmbLinkingIndexValue.GetSelectedPropertyValue(true);

            if (selectedValue == null) return;

            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                DocumentPropertyValueLinkGroup group = new DocumentPropertyValueLinkGroup();
                transactionManager.BeginTransaction();
                // After Insert the new group's Id is set, and the cross-reference row created next
                // needs that Id.
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupProvider.Insert(transactionManager, group);

                DocumentPropertyValueLinkGroupXdocumentPropertyValue linkGroupXPvalLink = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(group.Id, selectedValue.Value_ID);
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(transactionManager, linkGroupXPvalLink);
                transactionManager.Commit();
            }
            RefreshLinkingListView(txtLinkingFilter.Text);
        }
        /// <summary>
        /// Works on the one selected row, since MultiSelect is off. Only the row for this value in
        /// this group is deleted; the group row is left as it is.
        /// </summary>
        private void btnRemoveLink_Click(object sender, EventArgs e)
        {
            if (listViewLinking.SelectedItems.Count == 0) return;

            ListViewItem selectedItem = listViewLinking.SelectedItems[0];

            DocumentPropertyValueLinkGroupXdocumentPropertyValue removingLinkGroupVal = (DocumentPropertyValueLinkGroupXdocumentPropertyValue)selectedItem.Tag;
            // The group id comes from the ListViewGroup name, which RefreshLinkingListView sets to
            // the group id as text.
            int removingLinkGroupId = Convert.ToInt32(selectedItem.Group.Name);

            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction();
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Delete(transactionManager, removingLinkGroupId, removingLinkGroupVal.DocumentPropertyValueId);
                transactionManager.Commit();
            }

            RefreshLinkingListView(txtLinkingFilter.Text);
        }
        /// <summary>
        /// Adds the chosen value to the group of the selected row. It does nothing if no row is
        /// selected or the lookup text is blank.
        /// </summary>
        private void btnAddLinkToGroup_Click(object sender, EventArgs e)
        {
            if (listViewLinking.SelectedItems.Count == 0) return;
            if (string.IsNullOrWhiteSpace(cmbLinkingIndexValue.Text)) return;
            PropValue selectedValue = null;
            selectedValue = cmbLinkingIndexValue.GetSelectedPropertyValue(true);

            if (selectedValue == null) return;

            ListViewItem selectedItem = listViewLinking.SelectedItems[0];

            DocumentPropertyValueLinkGroupXdocumentPropertyValue linkGroupVal = (DocumentPropertyValueLinkGroupXdocumentPropertyValue)selectedItem.Tag;

            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction();

                // Checks for an existing (group, value) pair first, so adding a value that is
                // already in the group inserts nothing and only commits the empty transaction.
                DocumentPropertyValueLinkGroupXdocumentPropertyValue exisiting = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.GetByDocumentPropertyValueLinkGroupIdDocumentPropertyValueId(linkGroupVal.DocumentPropertyValueLinkGroupId, selectedValue.Value_ID);

                if (exisiting == null)
                {
                    DocumentPropertyValueLinkGroupXdocumentPropertyValue linkGroupXPvalLink = DocumentPropertyValueLinkGroupXdocumentPropertyValueServiceBase.CreateDocumentPropertyValueLinkGroupXdocumentPropertyValue(linkGroupVal.DocumentPropertyValueLinkGroupId, selectedValue.Value_ID);
                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Insert(transactionManager, linkGroupXPvalLink);
                }
                transactionManager.Commit();
            }
            RefreshLinkingListView(txtLinkingFilter.Text);
        }
        private void txtLinkingFilter_TextChanged(object sender, EventArgs e)
        {
            // Each text change reloads every link row from the database and rebuilds the list.
            RefreshLinkingListView(txtLinkingFilter.Text);
        }
        private void toolStripBtnDelete_Click(object sender, EventArgs e)
        {
        }
        private void chkMergeIntoDocumentSummary_CheckedChanged(object sender, EventArgs e)
        {
            // In summary mode the Into type is not used as the target, so its combo is disabled.
            cmbMergeIntoIndexType.Enabled = !chkMergeIntoDocumentSummary.Checked;
        }
        private void userControlPropertyCasing1_RefreshParentRequest(object sender, EventArgs e)
        {
            RefreshAll();
        }
        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        private void FormDockContentAdminIndexes_RefreshParentRequest(object sender, EventArgs e)
        {
            RefreshAll();
        }
        /// <summary>
        /// Load fills only this view's tabs; other windows are not reloaded.
        /// </summary>
        private void Form_DockContent_AdminIndexes_Load(object sender, EventArgs e)
        {
            //Refresh the displayed lists
            RefreshTabs();
        }
        private void Form_DockContent_AdminIndexes_Enter(object sender, EventArgs e)
        {
        }
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            RefreshAll();
        }
        /// <summary>
        /// Refreshed anything on this view and others that rely on the Admin Properties Save Toolp
        /// </summary>
        internal void RefreshAll()
        {
            // This view's tabs are refreshed before the tree view and property controls in other
            // windows are reloaded.
            RefreshTabs();
            RefreshOtherWindws();
        }
        /// <summary>
        /// Refereshes any other view that rely on the Admin Properties Save Tool
        /// </summary>
        internal void RefreshOtherWindws()
        {
            FormManager.ReloadTreeView();
            FormManager.ReloadPropsControls();
        }

        /// <summary>
        /// Both lookup fields are created in the constructor, not by the designer, and are non-null
        /// after it.
        /// </summary>
        private UcInfiniteLookUpView cmbIndexValueDeleteValue;
        private UcInfiniteLookUpView cmbLinkingIndexValue;

        /// <summary>
        /// Holds either replace control variant, so the field is typed as the common base class.
        /// </summary>
        private UserControl userControlReplaceProperty1;

        /// <summary>
        /// Refreshes the combo boxes (user tools validation lists, blacklists)
        /// </summary>
        private void RefreshTabs()
        {
            // Rebuilds every tab from current data. Child controls reload through their own
            // methods, and this view's own tabs through the Refresh_ methods.
            userControlAdminIndexes1.RefreshPropertyDataGrid();
            ucSetupWorkflowProperty1.RefreshPropertyDataGrid();

            Refresh_MetaData_Lists();

            // Calls the RefreshAll of whichever variant the constructor created.
            if (userControlReplaceProperty1 is UserControlBetaReplaceProperty)
                ((UserControlBetaReplaceProperty)userControlReplaceProperty1).RefreshAll();
            else
                ((UserControlReplaceProperty)userControlReplaceProperty1).RefreshAll();

            Refresh_Merge_Index_Tab();
            Refresh_Delete_Index_Value_Tab();
            // Must run after any change to categories, because the link list reads category names
            // from the category combo that this call rebinds.
            RefreshLinkingTab();
            userControlPropertyCasing1.InitalizeControl();
            ucCleanUp1.InitalizeControl();
            ucJoinPropTypeView1.InitalizeControl();
        }
        private void RefreshLinkingTab()
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            //Deserialize the category enums
            List<KeyValuePair<byte, string>> testListCategory = manager.Select_Document_Property_Type_Category_List();

            cmbLinkedIndexCategory.DisplayMember = "Value";
            // The categories must be bound before RefreshLinkingListView runs, because it looks up
            // category names by position in this combo's Items.
            cmbLinkedIndexCategory.DataSource = testListCategory;
            if (testListCategory.Count > 0)
                cmbLinkedIndexCategory.SelectedIndex = 0;

            RefreshLinkingListView(txtLinkingFilter.Text);
        }
        /// <summary>
        /// Rebuilds the list from every link row and tries to keep the current selection. Rows
        /// whose value name does not contain the filter are skipped, ignoring case.
        /// </summary>
        private void RefreshLinkingListView(string valueFilter)
        {
            DocumentPropertyValueLinkGroupXdocumentPropertyValue selectedValue = null;
            // The selected link is remembered before the items are cleared, so the same group and
            // value can be selected again afterwards.
            if (listViewLinking.SelectedItems.Count > 0)
                selectedValue = (DocumentPropertyValueLinkGroupXdocumentPropertyValue)(listViewLinking.SelectedItems[0].Tag);

            listViewLinking.Items.Clear();
            listViewLinking.ShowGroups = true;

            TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue> links = new TList<DocumentPropertyValueLinkGroupXdocumentPropertyValue>();
            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction();
                // Sorting by group id puts the rows of one group next to each other. The loop
                // below depends on this, because it starts a new ListViewGroup only when the id
                // changes from the previous row.
                links = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.Find(transactionManager, null, "DocumentPropertyValueLinkGroupId ASC");
                // Loads each link's value, the value's type and the type's category, which give
                // the three columns.
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider.DeepLoad(transactionManager, links, true, NetTiers.Data.DeepLoadType.ExcludeChildren, new Type[] { typeof(DocumentPropertyValue), typeof(DocumentPropertyTypeCategory), typeof(DocumentPropertyType) });
                transactionManager.Commit();
            }

            int lastItem = -1;
            int groupIndex = -1;

            foreach (DocumentPropertyValueLinkGroupXdocumentPropertyValue link in links)
            {
                // Both sides are upper-cased before Contains. For example, filter "ac" keeps
                // "Acme". An empty filter keeps every row.
                if (!string.IsNullOrEmpty(valueFilter) && !link.DocumentPropertyValueIdSource.PropertyValueDisplayName.ToUpper().Contains(valueFilter.ToUpper()))
                    continue;

                // lastItem changes only for rows that pass the filter, so filtered-out rows never
                // split a group.
                if (link.DocumentPropertyValueLinkGroupId != lastItem)
                    groupIndex = listViewLinking.Groups.Add(new ListViewGroup(link.DocumentPropertyValueLinkGroupId.ToString(), "Linked Group"));

                // The category id is used as an index into the combo's Items, so this relies on
                // each category's position in that list equalling its id. For example, id 2 reads
                // Items[2].
                ListViewItem item = new ListViewItem(((KeyValuePair<byte, string>)cmbLinkedIndexCategory.Items[(int)link.DocumentPropertyValueIdSource.PropertyTypeIdSource.PropertyTypeCategoryId])
                    .Value);
                item.SubItems.Add(link.DocumentPropertyValueIdSource.PropertyTypeIdSource.PropertyTypeDisplayName);
                item.SubItems.Add(link.DocumentPropertyValueIdSource.PropertyValueDisplayName);

                // The group name stores the group id, and btnRemoveLink_Click reads it back from
                // there.
                item.Group = listViewLinking.Groups[groupIndex];
                item.Tag = link;

                listViewLinking.Items.Add(item);

                lastItem = link.DocumentPropertyValueLinkGroupId;

                // An item is selected again only when both its value id and its group id match the
                // remembered link.
                if (selectedValue != null)
                    if (selectedValue.DocumentPropertyValueId == link.DocumentPropertyValueId && selectedValue.DocumentPropertyValueLinkGroupId == link.DocumentPropertyValueLinkGroupId)
                        item.Selected = true;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Saving runs before the refresh, so the reloaded tabs show the saved state.
            Save_All();
            RefreshAll();
        }

        /// <summary>
        /// Refreshes the MetaData listboxes for both Document and Email imports of metadata
        /// </summary>
        private void Refresh_MetaData_Lists()
        {
            //File Metadata list
            checkedListBox1.Items.Clear();

            // Ignore-list entries appear unchecked and all others checked, so a checked box means
            // the field is imported.
            string[] blackListArray = CommonFunction.Get_File_Index_Type_Ignore_List();
            List<string> metaDataList = MeltaRex.FileMetadata.FileMetaDataFunctions.GetMetaDataForCurrentOperatingSystem();

            //Sort the list
            metaDataList.Sort((first, second) =>
            {
                // Plain string CompareTo ordering, so names appear alphabetically according to the
                // current culture.
                return first.CompareTo(second);
            });

            foreach (string current in metaDataList)
                if (blackListArray.Contains(current))
                    checkedListBox1.Items.Add(current, false);
                else
                    checkedListBox1.Items.Add(current, true);

            //Email Metadata list
            checkedListBox2.Items.Clear();

            string[] emailBlackListArray = CommonFunction.Get_Email_Index_Type_Ignore_List();

            // The shared list is copied, so sorting changes only this copy and not the order of
            // the original.
            List<string> emailMetaDataList = new List<string>(MeltaRex.Domain.ConstsToRefactor.Email_MetaData_List);
            //Sort the list
            emailMetaDataList.Sort((first, second) =>
            {
                return first.CompareTo(second);
            });

            foreach (string current in emailMetaDataList)
                if (emailBlackListArray.Contains(current))
                    checkedListBox2.Items.Add(current, false);
                else
                    checkedListBox2.Items.Add(current, true);
        }

        /// <summary>
        /// Saves every tab on the Admin Tools - its internals save themselves
        /// </summary>
        internal void Save_All()
        {
            // The child controls save their own data before the metadata lists are written.
            userControlAdminIndexes1.SaveAll();
            ucSetupWorkflowProperty1.SaveAll();
            ucFileDescription1.Save();


            //Save the File Metadata blacklist
            string blackListString = string.Empty;
            // Each unchecked item is added after a leading delimiter, so the result starts with
            // the delimiter. With delimiter D and "Author" and "Title" unchecked, the result is
            // "DAuthorDTitle". When every item is checked, the result is empty.
            foreach (string item in checkedListBox1.Items)
                if (!checkedListBox1.CheckedItems.Contains(item))
                    blackListString = blackListString + Domain.Context.SessionBase.Delimiter + item;
            // The ignore list is stored on the session's user profile settings, not written to the
            // database here.
            DesktopContextBase.CurrentSession.UserProfileSettings.Document_Metadata_Ignore_List = blackListString;

            //Save the Email Metadata blacklist
            string emailBlackListString = string.Empty;
            foreach (string item in checkedListBox2.Items)
                if (!checkedListBox2.CheckedItems.Contains(item))
                    emailBlackListString = emailBlackListString + Domain.Context.SessionBase.Delimiter + item;
            DesktopContextBase.CurrentSession.UserProfileSettings.Email_Metadata_Ignore_List = emailBlackListString;

            // If the system information is missing, the session's file description list is left as
            // it was.
            SystemInfo fileDescSysInfo = DesktopContextBase.CurrentDbConn.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.Display_Name_Type_List);
            if (fileDescSysInfo != null)
            {
                List<KeyValuePair<Int16, Int16>> fileDescList = Domain.SystemInfo.SystemInfo.Get_DisplayNameList_From_XML(fileDescSysInfo.Information_Value);
                // Sorted by Value in ascending order. For example, (5,2) and (3,1) become (3,1),
                // (5,2).
                fileDescList.Sort((first, second) => first.Value.CompareTo(second.Value));
                DesktopContextBase.CurrentSession.File_Description_PropTypes = fileDescList;
            }
        }

        /// <summary>
        /// The deletion dialog is appropriately re-filled with properties and index values anytime it is reloaded or the type is changed
        /// </summary>
        private void Refresh_Delete_Index_Value_Tab()
        {
            // Lists editable user-defined types other than HISTORY, and tries to keep the
            // previously selected position.
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            //Read in all property types from cache that are of the type we need
            List<PropType> testList = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.Edit, PropType.Static_Type_Enum.ALL,
                null, null, PropType.EnumPropertyCategory.UserDefined, false, null);

            // The old position is read before rebinding, because setting DataSource changes the
            // selection.
            int selectedIndex = cmbIndexTypeDeleteValue.SelectedIndex;

            testList.RemoveAll(val => val.Type_Data_Type == PropType.PropertyDataTypeEnum.HISTORY);
            cmbIndexTypeDeleteValue.DisplayMember = "Type_Display_Name";
            cmbIndexTypeDeleteValue.DataSource = testList;

            // The old position is clamped to the new list. For example, position 7 in a list of
            // five items becomes 4. With no earlier selection, no index is set here.
            if (testList.Count > 0 && selectedIndex > -1)
                cmbIndexTypeDeleteValue.SelectedIndex = Math.Min(selectedIndex, testList.Count - 1);
        }
        /// <summary>
        /// The merge dialog is re-filled with property types anytime it is reloaded or the type is changed
        /// </summary>
        private void Refresh_Merge_Index_Tab()
        {
            // Both combos list only editable user-defined TEXT types.
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            //Read in all property types from cache that are of the type we need
            List<PropType> testList = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.Edit, PropType.Static_Type_Enum.ALL,
                null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            //No 'Special' Property Types
            testList.RemoveAll(val => val.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT);

            cmbMergeFromIndexType.DisplayMember = "Type_Display_Name";
            cmbMergeFromIndexType.DataSource = testList;

            // A second, separate list is fetched because binding one list object to both combos
            // would make them share one position through the form's BindingContext. Choosing a
            // From type would then also change the Into type.
            List<PropType> testList2 = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.Edit, PropType.Static_Type_Enum.ALL,
                null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            testList2.RemoveAll(val => val.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT);
            cmbMergeIntoIndexType.DisplayMember = "Type_Display_Name";
            cmbMergeIntoIndexType.DataSource = testList2;
        }
    }
}
