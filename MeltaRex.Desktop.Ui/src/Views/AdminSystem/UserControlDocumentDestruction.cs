/*
 * Lets an administrator build a list of property values and then permanently delete every document
 * tagged with any of them. Choosing a category loads its property types into the type combo, and
 * choosing a type points the value lookup at that type. Values reach the list either through the
 * lookup and the add button, or from the first column of a csv or tab-delimited file matched by
 * display name. Each list item keeps its PropValue in Tag, and Value_ID keeps the entries unique.
 * The delete button gathers and deduplicates document ids, asks for confirmation with the count,
 * deletes the documents one by one and clears the list, while UpdateButtons keeps both buttons in
 * step with the list after each change.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Domain.PropValues.Entities;
using System.Linq;
using System.IO;
using System.Data;
using ZendaRex.Helper.Csv;


namespace MeltaRex.Desktop.Ui.Views.AdminSystem
{
    /// <summary>
    /// The chosen values live only in the list view items, so the list itself is the whole state
    /// the delete step works from.
    /// </summary>
    public class UserControlDocumentDestruction : UserControl
    {
        /// <summary>
        /// InitializeComponent never sets this field; the constructor creates it and places it in
        /// grpLinking under the Property label.
        /// </summary>
        private UcInfiniteLookUpView cmbValue;
        private GroupBox grpLinking;
        private Button btnDeleteFilesPermanently;
        private ComboBox cmbType;
        private Label label14;
        private ComboBox cmbCategory;
        private Label label12;
        private Label label8;
        private Button btnRemoveProperty;
        private Button btnAddProperty;
        private ListView listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnLoadPropertiesFromCsv;
        private IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grpLinking = new System.Windows.Forms.GroupBox();
            this.btnLoadPropertiesFromCsv = new System.Windows.Forms.Button();
            btnDeleteFilesPermanently = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            label14 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            this.btnRemoveProperty = new System.Windows.Forms.Button();
            this.btnAddProperty = new System.Windows.Forms.Button();
            listView = new System.Windows.Forms.ListView();
            columnHeader1 = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
            columnHeader2 = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
            columnHeader3 = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
            grpLinking.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLinking
            // 
            grpLinking.Controls.Add(this.btnLoadPropertiesFromCsv);
            grpLinking.Controls.Add(btnDeleteFilesPermanently);
            grpLinking.Controls.Add(this.cmbType);
            grpLinking.Controls.Add( label14);
            grpLinking.Controls.Add(this.cmbCategory);
            grpLinking.Controls.Add( label12);
            grpLinking.Controls.Add( label8);
            grpLinking.Controls.Add(this.btnRemoveProperty);
            grpLinking.Controls.Add(this.btnAddProperty);
            grpLinking.Controls.Add(listView);
            grpLinking.Dock = System.Windows.Forms.DockStyle.Fill;
            grpLinking.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            grpLinking.Location = new System.Drawing.Point(0, 0);
            grpLinking.Name = "grpLinking";
            grpLinking.Size = new System.Drawing.Size(715, 452);
            grpLinking.TabIndex = 59;
            grpLinking.TabStop = false;
            grpLinking.Text = "Deletes documents permanetly that contain properties in list";
            // 
            // btnLoadPropertiesFromCsv
            // 
            this.btnLoadPropertiesFromCsv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoadPropertiesFromCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadPropertiesFromCsv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadPropertiesFromCsv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnLoadPropertiesFromCsv.Location = new System.Drawing.Point(78, 267);
            this.btnLoadPropertiesFromCsv.Name = "btnLoadPropertiesFromCsv";
            this.btnLoadPropertiesFromCsv.Size = new System.Drawing.Size(147, 42);
            this.btnLoadPropertiesFromCsv.TabIndex = 58;
            this.btnLoadPropertiesFromCsv.Text = "Load properties from csv for selected type";
            this.btnLoadPropertiesFromCsv.UseVisualStyleBackColor = true;
            this.btnLoadPropertiesFromCsv.Click += new System.EventHandler(this.btnLoadPropertiesFromCsv_Click);
            // 
            // btnDeleteFilesPermanently
            // 
            btnDeleteFilesPermanently.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnDeleteFilesPermanently.AutoSize = true;
            btnDeleteFilesPermanently.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnDeleteFilesPermanently.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDeleteFilesPermanently.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDeleteFilesPermanently.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            btnDeleteFilesPermanently.Location = new System.Drawing.Point(459, 413);
            btnDeleteFilesPermanently.Name = "btnDeleteFilesPermanently";
            btnDeleteFilesPermanently.Size = new System.Drawing.Size(243, 26);
            btnDeleteFilesPermanently.TabIndex = 57;
            btnDeleteFilesPermanently.Text = "Delete documents with properties permanently";
            btnDeleteFilesPermanently.UseVisualStyleBackColor = true;
            btnDeleteFilesPermanently.Click += new System.EventHandler(this.btnDeleteFilesPermanently_Click);
            // 
            // cmbType
            // 
            this.cmbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(8, 110);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(217, 21);
            this.cmbType.TabIndex = 46;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            label14.Location = new System.Drawing.Point(8, 25);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(102, 13);
            label14.TabIndex = 56;
            label14.Text = "Property Category:";
            // 
            // cmbCategory
            // 
            this.cmbCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(8, 51);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(217, 21);
            this.cmbCategory.TabIndex = 55;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            label12.Location = new System.Drawing.Point(8, 84);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(79, 13);
            label12.TabIndex = 48;
            label12.Text = "Property Type:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            label8.Location = new System.Drawing.Point(8, 144);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 13);
            label8.TabIndex = 49;
            label8.Text = "Property:";
            // 
            // btnRemoveProperty
            // 
            this.btnRemoveProperty.AutoSize = true;
            this.btnRemoveProperty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemoveProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveProperty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveProperty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnRemoveProperty.Location = new System.Drawing.Point(78, 237);
            this.btnRemoveProperty.Name = "btnRemoveProperty";
            this.btnRemoveProperty.Size = new System.Drawing.Size(147, 26);
            this.btnRemoveProperty.TabIndex = 53;
            this.btnRemoveProperty.Text = "Remove property";
            this.btnRemoveProperty.UseVisualStyleBackColor = true;
            this.btnRemoveProperty.Click += new System.EventHandler(this.btnRemoveProperty_Click);
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.AutoSize = true;
            this.btnAddProperty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddProperty.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddProperty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnAddProperty.Location = new System.Drawing.Point(78, 207);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new System.Drawing.Size(147, 26);
            this.btnAddProperty.TabIndex = 50;
            this.btnAddProperty.Text = "Add property";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new System.EventHandler(this.btnAddProperty_Click);
            // 
            // listView
            // 
            listView.AllowColumnReorder = true;
            listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2,
            columnHeader3});
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HideSelection = false;
            listView.Location = new System.Drawing.Point(231, 51);
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(471, 356);
            listView.TabIndex = 52;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = System.Windows.Forms.View.Details;
            listView.Click += new System.EventHandler(this.listView_Click);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Category";
            columnHeader1.Width = 104;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Type";
            columnHeader2.Width = 128;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Value";
            columnHeader3.Width = 235;
            // 
            // UserControlDocumentDestruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(grpLinking);
            this.Name = "UserControlDocumentDestruction";
            this.Size = new System.Drawing.Size(715, 452);
            this.Load += new System.EventHandler(this.UserControlDocumentDestruction_Load);
            grpLinking.ResumeLayout(false);
            grpLinking.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
       

        public UserControlDocumentDestruction()
        {
            // This must run first, so that grpLinking exists before cmbValue is added to it below.
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);          
            //Designer cant handle these:
            if (!DesignMode)
            {
                // cmbValue is only created outside design mode. Handlers that use it depend on
                // running in the application.
                this.cmbValue = new UcInfiniteLookUpView(new InfiniteLookUpData());
                this.cmbValue.Location = new System.Drawing.Point(8, 170);
                this.cmbValue.Name = "cmbValue";
                this.cmbValue.Size = new System.Drawing.Size(217, 21);
                this.cmbValue.TabIndex = 47;
                grpLinking.Controls.Add(cmbValue);
                // The same call runs again in cmbType_SelectedIndexChanged each time the lookup
                // data gets a new PropType.
                cmbValue.InitalizeControl();      
            }
        }

        /// <summary>
        /// The Load handler is empty, so categories appear only after this is called.
        /// </summary>
        internal void InitalizeControls()
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // Each entry pairs a category key with its display text, and the combo shows the text
            // through DisplayMember.
            List<KeyValuePair<byte, string>> list = blDocumentManager.Select_Document_Property_Type_Category_List();
            //Load property categories
            cmbCategory.DisplayMember = "Value";
            // Selecting index 0 cascades: the category handler loads types, and the type handler
            // points the value lookup at the first type.
            cmbCategory.DataSource = list;
            if (list.Count > 0)
                cmbCategory.SelectedIndex = 0;

            // The list is still empty at this point, so both the remove and the delete buttons
            // start disabled.
            UpdateButtons();
        }

        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // The index is -1 when the bound list is empty.
            if (cmbCategory.SelectedIndex == -1)
                return;

            // Category keys are bytes that are cast to EnumPropertyCategory below.
            KeyValuePair<byte, string> item = (KeyValuePair<byte, string>)cmbCategory.SelectedItem;

            // The category and ALL are the only concrete filters passed here, and the types come
            // from the manager's cache.
            List<PropType> prop_types = blDocumentManager.SelectPropTypesFromCache(
                null, 
                PropType.Static_Type_Enum.ALL, 
                null,
                null, 
                (PropType.EnumPropertyCategory)item.Key, 
                false, 
                null);
            //Load property types
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = prop_types;
            // When a category has no types, the combo stays empty, the type handler returns at its
            // -1 check, and the lookup keeps the previous type.
            if (prop_types.Count > 0)
                cmbType.SelectedIndex = 0;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                // Returning inside try still restores the cursor through finally.
                if (cmbType.SelectedIndex == -1)
                    return;

                // The combo is bound to a List<PropType>, so the selected item can be cast
                // directly.
                PropType prop_type = (PropType)cmbType.SelectedItem;

                // The existing lookup data is reused, so only PropType changes and the other
                // settings carry over.
                InfiniteLookUpData data = cmbValue.GetLookUpData();
                data.PropType = prop_type;

                // The data is set before InitalizeControl so that the lookup initialises against
                // the new type.
                cmbValue.SetLookUpData(data);
                cmbValue.InitalizeControl();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            // With empty text there is nothing to resolve, so the lookup is not queried.
            if (String.IsNullOrWhiteSpace(cmbValue.Text))
                return;

            PropValue value = null;
            // A null result means the text did not resolve to a value, and the click then adds
            // nothing.
            value = cmbValue.GetSelectedPropertyValue(true);

            if (value == null)
                return;

            AddValueToListView(value);
            UpdateButtons();
        }

        private void AddValueToListView(PropValue value)
        {
            // Values are unique by Value_ID, so repeated picks or repeated file rows add nothing.
            if (ValueExistsInListView(value))
                return;

            // The Category and Type columns get the fixed texts "category" and "type"; only the
            // Value column shows data from the PropValue.
            ListViewItem item = new ListViewItem("category");
            item.SubItems.Add("type");
            item.SubItems.Add(value.Value_Display_Name);
            // Tag carries the PropValue, so the duplicate check and the delete step can read
            // Value_ID back from it.
            item.Tag = value;

            listView.Items.Add(item);
        }

        /// <summary>
        /// This is a linear scan per add, so loading a file of 1000 matching rows makes up to about
        /// 500,000 comparisons.
        /// </summary>
        private bool ValueExistsInListView(PropValue value)
        {
            // Every Tag is a PropValue, because AddValueToListView is the only place that adds
            // items.
            foreach (ListViewItem item in listView.Items)
                if (value.Value_ID == ((PropValue)item.Tag).Value_ID)
                    return true;
            return false;
        }

        private void UserControlDocumentDestruction_Load(object sender, EventArgs e)
        {

        }

        private void btnRemoveProperty_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            foreach (ListViewItem item in listView.SelectedItems)
                listView.Items.Remove(item);

            // The removed items may have been the whole list, so the delete button is refreshed as
            // well.
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // Remove needs a selection. Delete needs at least one listed property.
            btnRemoveProperty.Enabled = listView.SelectedItems.Count > 0;
            btnDeleteFilesPermanently.Enabled = listView.Items.Count > 0;
        }

        /// <summary>
        /// After a click changes the selection, this refreshes the buttons so that remove follows
        /// it.
        /// </summary>
        private void listView_Click(object sender, EventArgs e)
        {
            btnRemoveProperty.Enabled = listView.SelectedItems.Count > 0;
            UpdateButtons();
        }

        /// <summary>
        /// Collects every document id tagged with any listed property, asks once for confirmation
        /// with the distinct count, then deletes one document at a time. Either progress dialog can
        /// be cancelled.
        /// </summary>
        private void btnDeleteFilesPermanently_Click(object sender, EventArgs e)
        {
            try
            {
                BLDocumentManager blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);

                // An id appears once for each listed property that matches the document, so
                // repeats are expected here.
                List<int> ids_all = new List<int>();
                Managers.LoadingDialog.UiProgressBar progressWatcher = new Managers.LoadingDialog.UiProgressBar();
                // There is one step per listed property, so the bar maximum is the item count.
                progressWatcher.ShowLoadingDialog(listView.Items.Count, "Finding documents with properties...");

                //Load all ids based on property ids to search for
                try
                {
                    foreach (ListViewItem item in listView.Items)
                    {
                        PropValue value = (PropValue)item.Tag;
                        progressWatcher.Step("Property id:" + value.Value_ID);
                        // For example, a document tagged with both listed values A and B is added
                        // twice, once for each value, and Distinct folds the two entries into one
                        // below.
                        ids_all.AddRange(blDocumentManager.Select_Document_Info_IDs_List_ByPropertyValueId(value.Value_ID));

                        // Cancelling stops the search only. The ids gathered so far still go on to
                        // the count and the confirmation.
                        if (progressWatcher.Cancelled)
                            break;
                    }
                }
                finally
                {
                    // Closing in finally keeps the dialog from staying open if a lookup throws.
                    progressWatcher.Close();
                }

                //Select distinct ids
                IEnumerable<int> ids_searched = ids_all.Distinct();


                // The Distinct query is evaluated again by each Count() and by the delete loop.
                // This only stays consistent because ids_all is not changed after this point.
                if (ids_searched.Count() == 0)
                {
                    // This is also reached when no listed value matched any document, or when the
                    // search was cancelled before any match was found.
                    MessageManager.Show_Information("No documents found to delete.");
                    return;
                }

                // The count shown is the distinct document count, so two properties on the same
                // three documents report 3, not 6.
                if (MessageManager.Show_Question_OKCancel("This will PERMANENTLY delete " + ids_searched.Count() + " documents and all their associated data. You will only be able to recover them from a backup. Are you sure you want to continue?") == DialogResult.Cancel)
                    return;

                //Start watcher over again:
                progressWatcher = new Managers.LoadingDialog.UiProgressBar();
                // There is one step per distinct document, so three properties sharing two
                // documents give a maximum of 2.
                progressWatcher.ShowLoadingDialog(ids_searched.Count(), "Permanently deleting documents...");

                //Finally do delete
                try
                {
                    foreach (int doc_id in ids_searched)
                    { 
                        progressWatcher.Step("Document id:" + doc_id);
                        // There is no confirmation per document; the single question above covers
                        // the whole loop.
                        blDocumentManager.Delete_Document_Permanently(doc_id);
                        // Cancel is checked after the delete, so the document in progress is
                        // always removed before the loop stops. Documents already deleted stay
                        // deleted.
                        if (progressWatcher.Cancelled)
                            break;
                    }

                }
                finally
                {
                    // This also closes the dialog when a delete throws; the exception then skips
                    // the Clear below, so the list stays as it was even though earlier documents
                    // are gone.
                    progressWatcher.Close();
                }


                // This runs whether the delete loop finished or was cancelled.
                listView.Items.Clear();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            finally
            {
                // This also runs on the early returns above, so the buttons always match the
                // list's final state.
                UpdateButtons();
            }
        }

        /// <summary>
        /// Matches each row of a .csv or .txt file against the selected type by display name and
        /// adds the matches to the list.
        /// </summary>
        private void btnLoadPropertiesFromCsv_Click(object sender, EventArgs e)
        {
            // The selected type is read once here and used for every row in the file.
            BLDocumentManager mgr = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // This is null when the chosen category has no types.
            PropType sel_propType = (PropType)cmbType.SelectedItem;

            if (sel_propType == null)
                return;

            // Answering No stops before any file dialog opens.
            if (MessageManager.Show_Question_YesNo("This will load properties from a csv file for the selected property type: " + sel_propType.Type_Display_Name + ". Do you want to continue?") == DialogResult.No)
                return;


            OpenFileDialog od = new OpenFileDialog();
            od.FileName = string.Empty;
            // Filter 1 is csv and filter 2 is tab-delimited text, but the file extension, not the
            // chosen filter, decides which reader runs below.
            od.Filter = "Comma Delimited Files (*.csv)|*.csv|Tab Delimited Files (*.txt)|*.txt";
            // The dialog is shown centred on the main form, and any result other than OK ends the
            // import.
            DialogResult dlgResult = FormManager.OpenCommonDialogInCenterOfMainForm(od);

            if (dlgResult != DialogResult.OK)
                return;

            //Import to db:         
            CsvImportManager csv_mgr = new CsvImportManager();
            // This empty table is replaced by the reader's result for .csv and .txt files.
            DataTable tbl_comma_delimited = new DataTable();
            // The extension test ignores case. Any other extension returns without reading.
            if (Path.GetExtension(od.FileName).ToUpper() == ".CSV")
                tbl_comma_delimited = csv_mgr.ReadCsvFileToDataTable(od.FileName, false);
            else if (Path.GetExtension(od.FileName).ToUpper() == ".TXT")
                tbl_comma_delimited = csv_mgr.ReadTabDelimitedFileToDataTable(od.FileName);
            else
                return;

            // A null table, or one with no rows or no columns, returns before UpdateButtons, so
            // the list and the buttons stay as they were.
            if (tbl_comma_delimited == null || tbl_comma_delimited.Rows.Count==0 ||tbl_comma_delimited.Columns.Count == 0)
                return;

            // Only the first column is used. Rows with no matching value are skipped without
            // notice.
            foreach (DataRow row in tbl_comma_delimited.Rows)
            {
                //Search for property value in
                PropValue value = mgr.Read_Document_Property_Value_ByDisplayName((int)sel_propType.Type_ID, row[0].ToString(), false);
                // A miss for one row does not stop the loop; later rows are still looked up.
                if (value == null)
                {
                    continue;
                }

                //If found add to list view
                AddValueToListView(value);
            }
            // This runs once after all rows and enables delete if at least one value is now
            // listed.
            UpdateButtons();
        }
    }   
}
