/*
 * Lets an administrator build relational chains out of the property types of one category, list
 * existing chains grouped by chain id, and delete a whole chain from the context menu. Adding a
 * chain inserts a chain row plus one relationship row per checked type. Two bulk passes walk the
 * documents: one resolves best-matched values for the type chosen in the combo and saves them into
 * each document, and the other feeds each active document's values to a relationship adder.
 * InitalizeControl must set the category before RefreshRelationalTab runs, because that category
 * filters both lists and the autopopulate save. The add and delete paths set a changed flag that
 * only SaveAll reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.Relational
{
    /// <summary>
    /// Admin view that groups index types of one category into relational chains, deletes whole
    /// chains, and runs bulk autopopulate and link-building passes over documents.
    /// </summary>
    public class UcRelationalView : UserControl
    {
        /// <summary>
        /// Filters the checked type list, the combo and the chain list, and is the category that
        /// autopopulate saves under; until InitalizeControl runs it holds the enum's zero value.
        /// </summary>
        PropType.EnumPropertyCategory _category;
        /// <summary>
        /// Only the add and delete paths set this, and nothing in this class sets it back to false,
        /// so once it is set every later SaveAll call shows the restart notice.
        /// </summary>
        bool _isRelationalIndexesChanged;
        private System.Windows.Forms.GroupBox grpRelationalIndexes;
        private System.Windows.Forms.ListView listViewRelational;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAddRelationalIndexes;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cmbIndexType;
        private System.Windows.Forms.Button btnAutopoulateEmptyIndexes;
        private System.Windows.Forms.Button btnBuildRelationalLinks;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView listViewSelectRelationalIndexes;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// Container that owns the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the lists stay empty until RefreshRelationalTab is called.
        /// </summary>
        public UcRelationalView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the category used by every refresh, autopopulate save and list filter, so call
        /// this before RefreshRelationalTab.
        /// </summary>
        public void InitalizeControl(bool isVisible, PropType.EnumPropertyCategory category)
        {
            _category = category;
            ChangeVisibilityOfRelationalIndexes(isVisible);
        }

        internal void SaveAll()
        {
            // Nothing is saved here; relational changes are written when made, and this only tells
            // the user clients must restart.
            if (_isRelationalIndexesChanged)
                MessageManager.Show_Information("All clients must exit and restart IO to get relational index changes.");
        }

        internal void ChangeVisibilityOfRelationalIndexes(bool isVisible)
        {
            // The group box is disabled rather than hidden; the designer starts it disabled.
            grpRelationalIndexes.Enabled = isVisible;
        }

        /// <summary>
        /// Rebuilds the checked type list, the combo and the chain list. Type items are recreated,
        /// so any boxes the user had checked are cleared by every refresh.
        /// </summary>
        internal void RefreshRelationalTab()
        {
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Each item's Tag holds its PropType, so the add handler and the duplicate check can
            // read Type_ID from the checked items.
            List<PropType> listPropTypes = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                               PropType.Static_Type_Enum.ALL, null, null, _category);
            listViewSelectRelationalIndexes.Items.Clear();
            foreach (PropType item in listPropTypes)
            {
                ListViewItem viewItem = new ListViewItem(item.Type_Display_Name);
                viewItem.SubItems.Add(item.Type_Description);
                viewItem.Tag = item;
                listViewSelectRelationalIndexes.Items.Add(viewItem);
            }
            List<PropType> defaultIndexTypes = manager.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View,
                                               PropType.Static_Type_Enum.ALL, null, null, _category);
            // Setting DataSource resets the selection, so the index is saved first and restored by
            // position; if the list of types changed, a different type may end up selected.
            int selectedIndex = cmbIndexType.SelectedIndex;
            // Vector types cannot be chosen as the index to autopopulate.
            defaultIndexTypes.RemoveAll(val => val.Type_Data_Type == PropType.PropertyDataTypeEnum.FILE);
            cmbIndexType.DisplayMember = "Type_Display_Name";
            cmbIndexType.DataSource = defaultIndexTypes;
            // For example, with index 3 saved and five types in the new list, index 3 is selected
            // again; with only two types, the combo keeps whatever selection the DataSource
            // binding left.
            if(selectedIndex>-1 && selectedIndex<cmbIndexType.Items.Count)
                cmbIndexType.SelectedIndex = selectedIndex;
            RefreshRelationalListView();
        }

        /// <summary>
        /// Loads every relationship row and deep-loads its DocumentPropertyType child, which fills
        /// TypeIdSource with the names shown. It then adds one row per relationship under its
        /// chain's group.
        /// </summary>
        private void RefreshRelationalListView()
        {
            listViewRelational.Items.Clear();
            listViewRelational.ShowGroups = true;
            DocumentPropertyTypeRelationshipService service = new DocumentPropertyTypeRelationshipService();
            TList<DocumentPropertyTypeRelationship> relationships = service.GetAll();
            service.DeepLoad(relationships, true, NetTiers.Data.DeepLoadType.IncludeChildren, typeof(DocumentPropertyType));
            // Starts at -1 so that a first row with a non-negative ChainId opens a new group.
            int currentChainId = -1;
            ListViewGroup chainGroup;
            // Holds the index that Groups.Add returned, and rows are placed by that index. For
            // example, chain ids 5, 5, 7 in that order make two groups: the first two rows share a
            // group, and the third row opens the second.
            int chainGroupVauleForListViewGroups = -1;
            foreach (DocumentPropertyTypeRelationship item in relationships)
            {
                // Rows whose source type was not deep-loaded are skipped, because the display name
                // and description come from TypeIdSource.
                if(item.TypeIdSource==null)
                    continue;
                // Only relationships whose type belongs to this view's category are listed; the
                // rest stay in the database untouched.
                if(DesktopContextBase.CurrentSession.SqlDataCache.GetPropTypeById(item.TypeId).Type_Category!=_category)
                    continue;
                // A new group starts whenever ChainId differs from the previous row's, so rows of
                // one chain share a group only when GetAll returns them next to each other.
                if(currentChainId!=item.ChainId)
                {
                    // The group key is the chain id as text, and every group gets the same header
                    // text.
                    chainGroup = new ListViewGroup(item.ChainId.ToString(), "Chained Indexes");
                    chainGroupVauleForListViewGroups = listViewRelational.Groups.Add(chainGroup);
                    currentChainId = item.ChainId;
                }
                
                ListViewItem viewItem = new ListViewItem(item.TypeIdSource.PropertyTypeDisplayName);
                viewItem.SubItems.Add(item.TypeIdSource.PropertyTypeDescription);
                viewItem.Group = listViewRelational.Groups[chainGroupVauleForListViewGroups];
                // The Tag keeps the relationship so that delete can read its ChainId.
                viewItem.Tag = item;
                listViewRelational.Items.Add(viewItem);
            }
        }

        /// <summary>
        /// Acts on the selected row of the chain list. Afterwards only the chain list is reloaded,
        /// so the type checklist and the combo keep their state.
        /// </summary>
        private void DeleteRelationalIndexConnection()
        {
            // MultiSelect is off, so only the first selected item is considered.
            if (listViewRelational.SelectedItems.Count == 0)
                return;
            ListViewItem viewItem = listViewRelational.SelectedItems[0];
            if (viewItem == null)
                return;
            // Set before deleting so that SaveAll reminds the user that clients must restart.
            _isRelationalIndexesChanged = true;
                DocumentPropertyTypeRelationship relationship = (DocumentPropertyTypeRelationship) viewItem.Tag;
                // The chain row is fetched up front so that it can be deleted last, after every
                // row that refers to it.
                DocumentPropertyTypeRelationshipChain chain =
                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipChainProvider.
                        GetById(relationship.ChainId);
                // Matches on ChainId alone, so the whole chain is deleted, including any
                // relationship rows whose type is outside this view's category.
                TList<DocumentPropertyTypeRelationship> relationships =
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipProvider.Find("ChainId = " +relationship.ChainId);
                // The whole chain of the selected row is removed, not just that row, deleting
                // children before parents: relationship groups referenced by value links, then the
                // value links, then the relationships, then the chain.
                foreach (DocumentPropertyTypeRelationship item in relationships)
                {
                    // The value links of one relationship, looked up by that relationship's Id.
                    TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> list =
                        DesktopContextBase.CurrentDbConn.GetNetTiersProvider().
                            DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.
                            GetByPropertyTypeRelationshipId(item.Id);
                    foreach (DocumentPropertyTypeRelationshipXdocumentPropertyValue value in list)
                    {
                        DocumentPropertyTypeRelationshipGroup group =
                            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().
                                DocumentPropertyTypeRelationshipGroupProvider.GetById(value.GroupId);
                        // A value link may point to a group that no longer exists, so only found
                        // groups are deleted.
                        if(group!=null)
                            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().
                                     DocumentPropertyTypeRelationshipGroupProvider.Delete(group);
                    }
                    // The whole list of value links is deleted in one call, and only after the
                    // groups they refer to.
                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().
                        DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Delete(list);
                }
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipProvider.Delete(relationships);
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipChainProvider.Delete(chain);
                RefreshRelationalListView();
        }

        /// <summary>
        /// Creates one chain and one relationship per checked type. Afterwards it runs a full
        /// refresh, which also clears the check boxes.
        /// </summary>
        private void btnAddRelationalIndexes_Click(object sender, EventArgs e)
        {
            // A relationship needs at least two checked types; fewer does nothing.
            if(listViewSelectRelationalIndexes.CheckedItems.Count<2)
                return;
            // A type may belong to at most one chain, and the check covers relationships of every
            // category.
            if(DoItemsAlreadyBelongInRelationship())
            {
                MessageManager.Show_Information("You cannot use the same type in two different relationships.");
                return;
            }
            
                // The chain and relationship inserts run in one transaction. For example, checking
                // three types inserts one chain row and three relationship rows, all carrying that
                // chain's Id, and commits them together.
                TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction();
                trans.BeginTransaction();
                // Set before the inserts so SaveAll shows the restart reminder.
                _isRelationalIndexesChanged = true;
                // The chain row is inserted first because its Id is read for every relationship
                // row below.
                DocumentPropertyTypeRelationshipChain chain =
                    DocumentPropertyTypeRelationshipChainServiceBase.CreateDocumentPropertyTypeRelationshipChain(string.Empty);
                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipChainProvider.
                        Insert(trans, chain);
                foreach (ListViewItem viewItem in listViewSelectRelationalIndexes.CheckedItems)
                {
                    PropType type = (PropType)viewItem.Tag;
                    DocumentPropertyTypeRelationship relationship =
                        DocumentPropertyTypeRelationshipServiceBase.CreateDocumentPropertyTypeRelationship(chain.Id,
                                                                                                           type.Type_ID);
                    DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipProvider.
                        Insert(trans, relationship);
                }
                trans.Commit();
                RefreshRelationalTab();
        }

        /// <summary>
        /// Returns true at the first checked type whose Type_ID equals the TypeId of any stored
        /// relationship, and false when none match or nothing is checked. For example, with types 4
        /// and 9 checked and a stored relationship of type 9, the result is true.
        /// </summary>
        private bool DoItemsAlreadyBelongInRelationship()
        {
            DocumentPropertyTypeRelationshipService service = new DocumentPropertyTypeRelationshipService();
            TList<DocumentPropertyTypeRelationship> relationships = service.GetAll();
            foreach (ListViewItem item in listViewSelectRelationalIndexes.CheckedItems)
            {
                PropType type = (PropType) item.Tag;
                if (relationships.Exists(val => val.TypeId == type.Type_ID))
                    return true;
            }
            return false;
        }
        private void btnAutopoulateEmptyIndexes_Click(object sender, EventArgs e)
        {
            // Does nothing unless relational index types are enabled for the session.
            if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled || cmbIndexType.SelectedItem == null)
                return;
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // This empty list is replaced by the GetAll result inside the transaction below.
            TList<DocumentInfo> list = new TList<DocumentInfo>();
            using (TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                trans.BeginTransaction();
                // All documents are read in one short transaction committed before the loop; each
                // document is then read and saved on its own.
                list = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentInfoProvider.GetAll(trans);
                trans.Commit();
            }
            // With no documents, no progress dialog is shown.
            if (list.Count == 0)
                return;
            Managers.LoadingDialog.UiProgressBar progressBar = new Managers.LoadingDialog.UiProgressBar();
            // The dialog is sized to the document count, and Step advances it once per document.
            progressBar.ShowLoadingDialog(list.Count, "Auto populating relationships...");
            try
            {
                foreach (DocumentInfo item in list)
                {
                    // Each document is read in full, and its current PropValueAndTypes are the
                    // input to the resolver.
                    MeltaRex.Domain.Docs.Entities.Doc doc = manager.Read_Document_Info_ByID(item.DocumentId);
                    progressBar.Step(item.DisplayFileName);
                    // The same combo selection is applied to every document in the run.
                    short indexType = ((PropType)cmbIndexType.SelectedItem).Type_ID;
                    // The arguments carry the session, the chosen type id, the document's current
                    // values, and the BUILD_RELATIONSHIPS source.
                    RelationalInputArgs args = new RelationalInputArgs(DesktopContextBase.CurrentSession, indexType, doc.PropValueAndTypes, RelationalEventSourceEnum.BUILD_RELATIONSHIPS);
                    RelationalBestMatchedResolver constructor = new RelationalBestMatchedResolver(args);
                    constructor.Execute();
                    RelationalBestMatchedGroups result = constructor.Result;
                    // Only the first matched values of each best-matched group are added, then the
                    // document is saved under this view's category.
                    doc.AddProperties(IoItemIndexValue.ConvertToDocumentPropertyValueAndTypeList(
                        DesktopContextBase.CurrentSession, result.FirstMatchedValues));
                    manager.SavePropValuesToDoc(doc, _category);
                    // Cancel is checked after the current document is saved, so every document
                    // processed so far stays saved.
                    if (progressBar.Cancelled)
                    {
                        break;
                    }
                }
                
            }
            finally
            {
                // The dialog closes whether the loop finishes, is cancelled or throws.
                progressBar.Close();
            }
        }

        /// <summary>
        /// For each active document, reads its values of all static types and hands them to
        /// RelationshipAdder. This method saves no document values itself; any writes happen inside
        /// the adder.
        /// </summary>
        private void btnBuildRelationalLinks_Click(object sender, EventArgs e)
        {
            if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
                return;
            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            TList<DocumentInfo> list = new TList<DocumentInfo>();
            Managers.LoadingDialog.UiProgressBar progressBar = new Managers.LoadingDialog.UiProgressBar();
            // The dialog opens with no count because the document list is loaded after it; the
            // count is set once known.
            progressBar.ShowLoadingDialog(null, "Building relationships...");
            try
            {
                using (TransactionManager trans = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
                {
                    trans.BeginTransaction();
                    // Only active documents take part in building links.
                    list = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentInfoProvider.GetByDocumentActive(trans, true);
                    trans.Commit();
                }
                // Returning here still closes the progress dialog through finally.
                if (list.Count == 0)
                    return;
                progressBar.SetNoOfItems(list.Count);


                foreach (DocumentInfo item in list)
                {
                    progressBar.Step(item.DisplayFileName);
                    // Values are read by document id directly, without building a full document
                    // object as the autopopulate pass does.
                    List<MeltaRex.Domain.PropValues.Entities.PropValueAndType> results = manager.Select_Document_Property_Value_And_Type_List_ByDocumentID(item.DocumentId, PropType.Static_Type_Enum.ALL);
                    // No index type is passed, and the event source marks the run as if each
                    // active document was opened.
                    RelationalInputArgs args = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, results, RelationalEventSourceEnum.INITALIZING);
                    RelationshipAdder adder = new RelationshipAdder(DesktopContextBase.CurrentSession, args);
                    adder.Execute();
                    // As in autopopulate, cancelling stops only after the current document's adder
                    // has run.
                    if (progressBar.Cancelled)
                    {
                        break;
                    }
                }
                
            }
            finally
            {
                progressBar.Close();
            }
        }

        /// <summary>
        /// Handler for the Delete item of the context menu attached to the chain list.
        /// </summary>
        private void deleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            DeleteRelationalIndexConnection();
        }

        /// <summary>
        /// When disposing, releases the components container and with it the context menu, then
        /// lets the base control dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside a group box that fills the control and starts disabled. The
        /// checked type list is docked at the top, the add button panel sits below it, and the
        /// bulk-action panel with the combo is docked at the bottom. The chain list fills the space
        /// left between them, has single selection, and carries the context menu. The group box
        /// adds its children before they are docked, which sets their docking order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcRelationalView));
            this.grpRelationalIndexes = new System.Windows.Forms.GroupBox();
            this.listViewRelational = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddRelationalIndexes = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmbIndexType = new System.Windows.Forms.ComboBox();
            this.btnAutopoulateEmptyIndexes = new System.Windows.Forms.Button();
            this.btnBuildRelationalLinks = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listViewSelectRelationalIndexes = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpRelationalIndexes.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRelationalIndexes
            // 
            this.grpRelationalIndexes.Controls.Add(this.listViewRelational);
            this.grpRelationalIndexes.Controls.Add(this.panel4);
            this.grpRelationalIndexes.Controls.Add(this.panel5);
            this.grpRelationalIndexes.Controls.Add(this.panel3);
            this.grpRelationalIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRelationalIndexes.Enabled = false;
            this.grpRelationalIndexes.Location = new System.Drawing.Point(0, 0);
            this.grpRelationalIndexes.Name = "grpRelationalIndexes";
            this.grpRelationalIndexes.Size = new System.Drawing.Size(825, 573);
            this.grpRelationalIndexes.TabIndex = 65;
            this.grpRelationalIndexes.TabStop = false;
            this.grpRelationalIndexes.Text = "Create relational filtering between indexes. You can chain relationships together to create further sub filtering.";
            // 
            // listViewRelational
            // 
            this.listViewRelational.AllowColumnReorder = true;
            this.listViewRelational.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listViewRelational.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewRelational.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRelational.FullRowSelect = true;
            this.listViewRelational.GridLines = true;
            this.listViewRelational.HideSelection = false;
            this.listViewRelational.Location = new System.Drawing.Point(3, 200);
            this.listViewRelational.MultiSelect = false;
            this.listViewRelational.Name = "listViewRelational";
            this.listViewRelational.Size = new System.Drawing.Size(819, 254);
            this.listViewRelational.TabIndex = 62;
            this.listViewRelational.UseCompatibleStateImageBehavior = false;
            this.listViewRelational.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Type";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Type Display Name";
            this.columnHeader5.Width = 153;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Type Description";
            this.columnHeader6.Width = 247;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAddRelationalIndexes);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 166);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(819, 34);
            this.panel4.TabIndex = 64;
            // 
            // btnAddRelationalIndexes
            // 
            this.btnAddRelationalIndexes.AutoSize = true;
            this.btnAddRelationalIndexes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddRelationalIndexes.BackgroundImage")));
            this.btnAddRelationalIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddRelationalIndexes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRelationalIndexes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRelationalIndexes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnAddRelationalIndexes.Location = new System.Drawing.Point(2, 5);
            this.btnAddRelationalIndexes.Name = "btnAddRelationalIndexes";
            this.btnAddRelationalIndexes.Size = new System.Drawing.Size(266, 26);
            this.btnAddRelationalIndexes.TabIndex = 51;
            this.btnAddRelationalIndexes.Text = "Add relationship";
            this.btnAddRelationalIndexes.UseVisualStyleBackColor = true;
            this.btnAddRelationalIndexes.Click += new System.EventHandler(this.btnAddRelationalIndexes_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmbIndexType);
            this.panel5.Controls.Add(this.btnAutopoulateEmptyIndexes);
            this.panel5.Controls.Add(this.btnBuildRelationalLinks);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 454);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(819, 116);
            this.panel5.TabIndex = 65;
            // 
            // cmbIndexType
            // 
            this.cmbIndexType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbIndexType.FormattingEnabled = true;
            this.cmbIndexType.Location = new System.Drawing.Point(5, 88);
            this.cmbIndexType.Name = "cmbIndexType";
            this.cmbIndexType.Size = new System.Drawing.Size(266, 21);
            this.cmbIndexType.TabIndex = 60;
            // 
            // btnAutopoulateEmptyIndexes
            // 
            this.btnAutopoulateEmptyIndexes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutopoulateEmptyIndexes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutopoulateEmptyIndexes.BackgroundImage")));
            this.btnAutopoulateEmptyIndexes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAutopoulateEmptyIndexes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutopoulateEmptyIndexes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutopoulateEmptyIndexes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnAutopoulateEmptyIndexes.Location = new System.Drawing.Point(3, 43);
            this.btnAutopoulateEmptyIndexes.Name = "btnAutopoulateEmptyIndexes";
            this.btnAutopoulateEmptyIndexes.Size = new System.Drawing.Size(266, 39);
            this.btnAutopoulateEmptyIndexes.TabIndex = 59;
            this.btnAutopoulateEmptyIndexes.Text = "Autopopulate empty document indexes based on the values in the relational index below";
            this.btnAutopoulateEmptyIndexes.UseVisualStyleBackColor = true;
            this.btnAutopoulateEmptyIndexes.Click += new System.EventHandler(this.btnAutopoulateEmptyIndexes_Click);
            // 
            // btnBuildRelationalLinks
            // 
            this.btnBuildRelationalLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBuildRelationalLinks.AutoSize = true;
            this.btnBuildRelationalLinks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBuildRelationalLinks.BackgroundImage")));
            this.btnBuildRelationalLinks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBuildRelationalLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuildRelationalLinks.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuildRelationalLinks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(65)))), ((int)(((byte)(106)))));
            this.btnBuildRelationalLinks.Location = new System.Drawing.Point(3, 11);
            this.btnBuildRelationalLinks.Name = "btnBuildRelationalLinks";
            this.btnBuildRelationalLinks.Size = new System.Drawing.Size(268, 26);
            this.btnBuildRelationalLinks.TabIndex = 58;
            this.btnBuildRelationalLinks.Text = "Build relational links from exisitng document indexes";
            this.btnBuildRelationalLinks.UseVisualStyleBackColor = true;
            this.btnBuildRelationalLinks.Click += new System.EventHandler(this.btnBuildRelationalLinks_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listViewSelectRelationalIndexes);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(819, 150);
            this.panel3.TabIndex = 63;
            // 
            // listViewSelectRelationalIndexes
            // 
            this.listViewSelectRelationalIndexes.AllowColumnReorder = true;
            this.listViewSelectRelationalIndexes.CheckBoxes = true;
            this.listViewSelectRelationalIndexes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
            this.listViewSelectRelationalIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSelectRelationalIndexes.FullRowSelect = true;
            this.listViewSelectRelationalIndexes.GridLines = true;
            this.listViewSelectRelationalIndexes.Location = new System.Drawing.Point(0, 0);
            this.listViewSelectRelationalIndexes.Name = "listViewSelectRelationalIndexes";
            this.listViewSelectRelationalIndexes.Size = new System.Drawing.Size(819, 150);
            this.listViewSelectRelationalIndexes.TabIndex = 63;
            this.listViewSelectRelationalIndexes.UseCompatibleStateImageBehavior = false;
            this.listViewSelectRelationalIndexes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Type Display Name";
            this.columnHeader8.Width = 153;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Type Description";
            this.columnHeader9.Width = 247;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click_1);
            // 
            // UcRelationalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRelationalIndexes);
            this.Name = "UcRelationalView";
            this.Size = new System.Drawing.Size(825, 573);
            this.grpRelationalIndexes.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
