/*
 * Shows and edits the sub-property values of one document, with one tab per user-defined property
 * type. LoadIndexDetailTabPages builds the tabs, each holding a UserControlIndexDetailTab.
 * LoadSubPropertyTabByDocumentInfo stores the document in _documentInfo and fills only the
 * selected tab's property grid through LoadValuesIntoTab, which reads detail records from the
 * database. Selecting another tab refills it from the stored document. Editing a grid value saves
 * it through BLDocumentManager, reloads the tab and refreshes the document view and search forms.
 */
#pragma warning disable 1591

namespace MeltaRex.Desktop.Ui.Views.SubProps {
    using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources.Properties;
using ZendaRex.Helper;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context.PropsUi.TypeManager;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using static MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;
using PropertyGridEx;
using MeltaRex.Desktop.Resources;


using IListSource = System.ComponentModel.IListSource;
using MeltaRex.NetTiers;

    public partial class UserControlIndexDetailByDocument : UserControlIndexDetail
    {
        private static PropertyTypeManagerBase _propertyTypeManagerData;
        /// <summary>
        /// The document whose values are shown. It is set only by LoadSubPropertyTabByDocumentInfo
        /// and only to a non-null document; the load, refresh, tab-selection and save paths all
        /// read it.
        /// </summary>
        private Doc _documentInfo = null;
        internal object Options { get; set; }

        public object EventSaveNoteClicked { get; set; }

        /// <summary>
        /// Rebuilding the tabs clears every grid, so the values are reloaded afterwards if a
        /// document is already set.
        /// </summary>
        internal void RefreshControl()
        {
            LoadIndexDetailTabPages();
            if (_documentInfo != null)
                LoadSubPropertyTabByDocumentInfo(_documentInfo);
        }

        /// <summary>
        /// Return and Tab first move the grid selection one row down, and the key is still passed
        /// to the base class for its normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return || keyData == Keys.Tab)
            {
                MoveToNextRow();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves to the next sibling of the selected grid item under the same parent. When the
        /// selected item is the last sibling, nothing is selected.
        /// </summary>
        private void MoveToNextRow()
        {

            if (tabControl1 == null) return;
            if (tabControl1.TabPages.Count == 0) return;
            var index = tabControl1.SelectedTab;
            if (index == null) return;
            // Each tab page built by LoadIndexDetailTabPages holds a UserControlIndexDetailTab as
            // its first control.
            var tabpage = (UserControlIndexDetailTab) index.Controls[0];

            if (tabpage == null) return;
            var selectedItem = tabpage.propertyGridEx.SelectedGridItem;
            if (selectedItem == null || selectedItem.Parent == null) return;
            var r = false;
            // r turns true once the selected item is passed, so the item after it is selected and
            // the loop ends.
            foreach (var o in selectedItem.Parent.GridItems)
            {
                if (r)
                {
                    var ss = (GridItem) o;
                    ss.Select();
                    break;
                }
                if (o == selectedItem)
                    r = true;
            }

        }
        internal static bool ApplicationClosing { get; set; }
        

        public UserControlIndexDetailByDocument()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because tabControl1 is created
            // there.
            tabControl1.Selected += tabControl1_Selected;
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void UserControlIndexDetailByDocument_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {

                // Tabs are built only at run time, because the designer has no session for the
                // cache query.
                LoadIndexDetailTabPages();

                if (_documentInfo == null) return;
                LoadValuesIntoTab(_documentInfo.PropValueAndTypeUserDefinedWithoutGroupOwner, tabControl1.SelectedTab);
                
            }
        }

        /// <summary>
        /// Each tab is filled only when it is selected, so switching tabs reloads values from the
        /// stored document.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            LoadSubPropertyTabByDocumentInfo(_documentInfo);
        }

        /// <summary>
        /// Clears all tabs and adds one for each viewable, non-static, user-defined property type
        /// in the cache.
        /// </summary>
        internal void LoadIndexDetailTabPages()
        {
            tabControl1.TabPages.Clear();
            
			
			var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var list =
            manager.SelectPropTypesFromCache(EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, null, null,
            PropType.EnumPropertyCategory.UserDefined, false);
            foreach (var propertyType in list)
            {
				// Tab keys are "Index Detail:" plus Type_ID, so a type that appears twice in the
				// list gets only one tab.
				if (tabControl1.TabPages.IndexOfKey("Index Detail:" + propertyType.Type_ID) < 0)
				{

					var subLlist =
					  manager.SelectPropTypesFromCache(EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.NON_STATIC, null, null,
					  PropType.EnumPropertyCategory.SubProperty, true);
					// Every tab gets the full list of sub-property types; LoadValuesIntoTab later
					// keeps only those whose parent type id matches the tab's type.
					var item = new UserControlIndexDetailTab(propertyType) {TypeList = subLlist.ToList()};
					tabControl1.TabPages.Add("Index Detail:" + propertyType.Type_ID, propertyType.Type_Display_Name);
					item.Dock = DockStyle.Fill;
					tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(item);
					item.propertyGridEx.PropertyValueChanged += propertyGridEx_PropertyValueChanged;
				}
            }
        }


     

        private void propertyGridEx_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
			var propertyGrid = (PropertyGridEx) s;
            SaveIndexDetailByDocumentInfo(propertyGrid, e.ChangedItem);
        }

        /// <summary>
        /// Finds the custom property whose name and category match the edited grid item. The
        /// category holds the display name of the document's property value, and the grid's Tag
        /// supplies the parent type id. Together they identify the PropValueAndType whose Value_ID
        /// is saved with the sub-property type from the item's Tag.
        /// </summary>
        private void SaveIndexDetailByDocumentInfo(PropertyGridEx propertyGrid, GridItem changedItem)
        {
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var header = (PropType) propertyGrid.Tag;
            foreach (CustomProperty o in propertyGrid.Item)
                if (changedItem.Label == o.Name &&
                    changedItem.PropertyDescriptor.Category == o.Category)
                {
                    var valueName = o.Category;
                    var type = (PropType) o.Tag;
                    if (type == null)
                    {
                        // Rows without a sub-property type, or with no matching document value,
                        // are skipped and nothing is saved for them.
                        continue;
                    }

                    var input = _documentInfo.PropValueAndTypes.Find(val =>
                        val.Property_Type_ID == header.Type_ID
                        && val.Value_Display_Name == valueName);
                    if (input == null)
                    {
                        continue;
                    }

                    manager.SaveSubProperty(
                        input.Value_ID, type, changedItem.Value.ToString());
                }

             // Reloads the grid so it shows the stored value, then refreshes the open document
             // view and search forms.
             LoadSubPropertyTabByDocumentInfo(_documentInfo);
			 FormManager.Refresh_Form_DockContent_DocumentView(false);
			 FormManager.Refresh_All_Form_DockContent_Search(false);

        }
        internal void LoadSubPropertyTabByDocumentInfo(Doc documentInfo)
        {
            if (documentInfo == null) return;
            _documentInfo = documentInfo;

            LoadSubPropertyTab(documentInfo.PropValueAndTypeUserDefinedWithoutGroupOwner);
        }
        /// <summary>
        /// Loads values only when the list holds exactly one document; an empty or multi-document
        /// list leaves the control unchanged.
        /// </summary>
        internal void LoadSubPropertyTabByDocumentInfo(List<Doc> list, PropType selectedPropType)
        {
            if (list == null || list.Count != 1) return;
            LoadSubPropertyTabByDocumentInfo(list[0]);
        }

        /// <summary>
        /// The loop does not stop at the first match, so the last tab whose parent type equals
        /// selectedPropType is the one left selected.
        /// </summary>
        private void ShowTabPage(PropType selectedPropType)
        {
            if (selectedPropType == null) return;
            foreach (TabPage item in tabControl1.TabPages)
                if (((UserControlIndexDetailTab) item.Controls[0]).ParentPropertyType == selectedPropType)
                    tabControl1.SelectedTab = item;
        }

        /// <summary>
        /// Stops quietly when there are no tabs or none is selected.
        /// </summary>
        internal void LoadSubPropertyTab(List<PropValueAndType> list)
        {

            if (tabControl1 == null) return;
            if (tabControl1.TabPages.Count == 0) return;
            var index = tabControl1.SelectedTab;
            if (index == null) return;
            LoadValuesIntoTab(list,index);

        }

        /// <summary>
        /// Rebuilds the grid of one tab: one row per pair of document value and matching sub-type.
        /// Example: values "A" and "B" of the tab's type and sub-types Date and Note give four
        /// rows, grouped by categories A and B.
        /// </summary>
        private static void LoadValuesIntoTab(List<PropValueAndType> list, TabPage selectedTab)
        {
        if (selectedTab == null) return;
            var indexDetailControl = (UserControlIndexDetailTab) selectedTab.Controls[0];

            indexDetailControl.propertyGridEx.Item.Clear();
            // When the tab's type has no sub-types, the grid stays cleared.
            if(!indexDetailControl.TypeList.Exists(val => 
            val.ParentTypeIdForDetailTypes == indexDetailControl.ParentPropertyType.Type_ID))
                return;
            var thisPropValues = list.FindAll(val => val.Property_Type_ID == indexDetailControl.ParentPropertyType.Type_ID);
            TList<DocumentPropertyTypeDetailRecord> list2 = new TList<DocumentPropertyTypeDetailRecord>();
            // Reads the detail records of every matching value inside one transaction,
            // deep-loading their source values and data types so the loop below can read dates and
            // display names.
            using (var value1 = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                value1.BeginTransaction();
                if (thisPropValues.Count > 0)
                {
                    foreach (var x in thisPropValues)
                    {
                        list2.AddRange(DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeDetailRecordProvider
                            .GetByParentPropertyValueId(value1, x.Value_ID));
                    }

                    if (list2.Count > 0)
                        DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeDetailRecordProvider
                            .DeepLoad(value1, list2, true, DeepLoadType.IncludeChildren,
                            typeof(TList<DocumentPropertyValue>),
                            typeof(DocumentPropertyValue),
                            typeof(DocumentPropertyValueDataType)
                            );
                }
                value1.Commit();
            }
            foreach (PropValueAndType propValue in thisPropValues)
            {

                foreach (var subPropType in indexDetailControl.TypeList)
                {
                    if (subPropType.ParentTypeIdForDetailTypes != indexDetailControl.ParentPropertyType.Type_ID)
                        continue;

                    object lineValue = string.Empty;
                    // A detail record matches when it belongs to this value and its source value
                    // is of this sub-type.
                    var detailRecord = list2.Find(val => 
					(val.ParentPropertyValueId == propValue.Value_ID &&
					val.PropertyValueIdSource.PropertyTypeId == subPropType.Type_ID));
                    if (subPropType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    {
                        // A missing date shows as DateTime.MinValue; a missing value of any other
                        // type shows as an empty string.
                        lineValue = DateTime.MinValue;
                        if (detailRecord != null)
						{
							lineValue = detailRecord.PropertyValueIdSource.DocumentPropertyValueDataType.PropertyValueDateTime;
                        
						}
								
                    }
                    else
                    {
                        if (detailRecord != null)
						{
                        lineValue = detailRecord.PropertyValueIdSource.PropertyValueDisplayName;
                        }
                    }

                    // The category is the value's display name, which
                    // SaveIndexDetailByDocumentInfo uses to find the value again. The Tag holds
                    // the sub-type that is saved with it.
                    var index3 = indexDetailControl.propertyGridEx.Item.Add(subPropType.Type_Display_Name, lineValue,
                        subPropType.Type_Static, propValue.Value_Display_Name, subPropType.Type_Description.ToString(),
                        true);
                    indexDetailControl.propertyGridEx.Item[index3].Tag = subPropType;
                    indexDetailControl.propertyGridEx.Visible = true;
                }
            }
            indexDetailControl.propertyGridEx.ShowCustomProperties = true;
        }
    }
}
