/*
 * A combo box for picking one index value from a cached list of IoItemIndexValue items, with a
 * right-click menu for tooltips, rank, permissions, adding values and deleting values or
 * relationships. SetItems is the way data comes in: it stores the list and rebuilds three lookups
 * (exact name, upper-case name, ValueId). It then either binds the names to the list or loads them
 * only as autocomplete suggestions, and a later drop-down binds the full list on demand. Typed
 * text is mapped back to a cached item through GetText and GetCacheIndexValueByText, and the menu
 * actions use that item to open modal dialogs and write their results back into the cache.
 * Initalize sets the owning tool line, which the add-value and delete-relationship actions need.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    public class IndexToolViewComboBox : ComboBox, IIndexToolControl, IIndexToolComboBoxControl
    {
        #region mambers
        /// <summary>
        /// Replaced with a fresh instance on every selection change by SetToolTip, so any reference
        /// to it must be re-read rather than held.
        /// </summary>
        internal ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// A picture box beside the combo that gets the same tooltip text as the combo, so hovering
        /// either one shows the tip.
        /// </summary>
        private PictureBox _imgToolTip;
        /// <summary>
        /// The full item list last passed to SetItems, or grown by AddAndSelectValue; it stays null
        /// until one of those runs.
        /// </summary>
        private List<IoItemIndexValue> _cacheIndexValueList = null;
        /// <summary>
        /// Exact display name to item. When several items share a name, the first one added wins.
        /// </summary>
        private Dictionary<string, IoItemIndexValue> _cacheIndexValueDisplayNameLookUp = null;
        /// <summary>
        /// Upper-cased display name to item, for case-insensitive matching. Names that differ only
        /// in case all map to whichever came first, e.g. "Abc" and "ABC" both resolve to the
        /// earlier of the two.
        /// </summary>
        private Dictionary<string, IoItemIndexValue> _cacheIndexValueDisplayNameUpperLookUp = null;
        /// <summary>
        /// ValueId to item, used to find the cached copy to update after the tooltip and rank
        /// dialogs.
        /// </summary>
        private Dictionary<long, IoItemIndexValue> _cacheIndexValueIdLookup = null;
        /// <summary>
        /// The line that hosts this combo, set in Initalize; the add-value, relationship-delete and
        /// database-delete actions act through it.
        /// </summary>
        internal UcIndexToolLine _userControlIndexToolLine;

        /// <summary>
        /// Display names in cache order, including duplicates. It becomes the DataSource when
        /// everything is populated, or the autocomplete source otherwise.
        /// </summary>
        public List<string> _list = new List<string>();
        #endregion


        #region Constructors

        /// <summary>
        /// The picture box is only stored here; SetToolTip attaches the tip to it later.
        /// </summary>
        public IndexToolViewComboBox(PictureBox imgToolTip)
        {
            InitializeComponent();
            _imgToolTip = imgToolTip;
        }

        #endregion


        #region Interface
        /// <summary>
        /// Does a linear Find for the first item whose DisplayName equals Text exactly. Unlike
        /// GetText, it does no case-insensitive fallback, so "invoice" will not match a cached
        /// "Invoice".
        /// </summary>
        public IoItemIndexValue GetVisibleItem()
        {
            List<IoItemIndexValue> items = GetItems();

            if (items != null && items.Count > 0)
            {
                return items.Find(val => val.DisplayName == Text);
            }
            else
            {
                return null;
            }
            
        }

        #endregion

        #region Context Menu



        /// <summary>
        /// Builds the context menu with six items and a separator and wires the combo's events. The
        /// menu's click handler dispatches on each item's Name string, so renaming an item here
        /// without changing the matching case there silently disables that action.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAddNewProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDeleteIndexFromDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDeleteRelationship = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPermissions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetIndexGrade = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddToolTip = new System.Windows.Forms.ToolStripMenuItem();


            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddNewProperty,
            this.menuItemDeleteIndexFromDatabase,
            this.toolStripSeparator1,
            this.menuItemDeleteRelationship,
            this.menuItemPermissions,
            this.menuItemSetIndexGrade,
            this.menuItemAddToolTip


                                                                                                });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 142);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // menuItemAddNewProperty
            // 
            this.menuItemAddNewProperty.Name = "menuItemAddNewProperty";
            this.menuItemAddNewProperty.Size = new System.Drawing.Size(249, 22);
            this.menuItemAddNewProperty.Text = "Pre-load properties";
            // 
            // menuItemDeleteIndexFromDatabase
            // 
            this.menuItemDeleteIndexFromDatabase.Name = "menuItemDeleteIndexFromDatabase";
            this.menuItemDeleteIndexFromDatabase.Size = new System.Drawing.Size(249, 22);
            this.menuItemDeleteIndexFromDatabase.Text = "Delete property";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // menuItemDeleteRelationship
            // 
            this.menuItemDeleteRelationship.Name = "menuItemDeleteRelationship";
            this.menuItemDeleteRelationship.Size = new System.Drawing.Size(249, 22);
            this.menuItemDeleteRelationship.Text = "Delete property from relationship";
            // 
            // menuItemPermissions
            // 
            this.menuItemPermissions.Name = "menuItemPermissions";
            this.menuItemPermissions.Size = new System.Drawing.Size(249, 22);
            this.menuItemPermissions.Text = "Permissions";
            // 
            // menuItemSetIndexGrade
            // 
            this.menuItemSetIndexGrade.Name = "menuItemSetIndexGrade";
            this.menuItemSetIndexGrade.Size = new System.Drawing.Size(249, 22);
            this.menuItemSetIndexGrade.Text = "Set property rank";
            // 
            // menuItemAddToolTip
            // 
            this.menuItemAddToolTip.Name = "menuItemAddToolTip";
            this.menuItemAddToolTip.Size = new System.Drawing.Size(249, 22);
            this.menuItemAddToolTip.Text = "Add tool tip";

       
            // 
            // IndexToolComboBox
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MaxDropDownItems = 10;
            this.DropDown += new System.EventHandler(this.IndexToolComboBox_DropDown);
            this.SelectedIndexChanged += new System.EventHandler(this.IndexToolComboBox_SelectedIndexChanged);
            this.Click += new System.EventHandler(this.IndexToolComboBox_Click);
            this.Enter += new System.EventHandler(this.IndexToolComboBox_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexToolComboBox_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuItemAddNewProperty;
        private ToolStripMenuItem menuItemDeleteIndexFromDatabase;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuItemDeleteRelationship;
        private ToolStripMenuItem menuItemPermissions;
        private ToolStripMenuItem menuItemSetIndexGrade;
        private ToolStripMenuItem menuItemAddToolTip;
        #endregion Context Menu

        /// <summary>
        /// Set in Initalize. Here it only picks the DropDownList style; the key handler checks
        /// BackColor instead.
        /// </summary>
        private bool _readOnly;
        #region Event Handlers

        /// <summary>
        /// Refreshes the balloon tip whenever the selected entry changes.
        /// </summary>
        private void IndexToolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetToolTip();
        }

        private void SetToolTip()
        {
            // Clears the old instance's registrations before it is replaced, so the previous title
            // and text no longer show on the combo or the picture box.
            _toolTip.RemoveAll();
            _toolTip = new System.Windows.Forms.ToolTip();
            _toolTip.ShowAlways = true;
            _toolTip.IsBalloon = true;
            
            string value = string.Empty;
            string tip = string.Empty;

            // Resolves the item from SelectedItem, not from typed text. If nothing is selected or
            // the name isn't cached, the new tooltip is left with nothing registered.
            IoItemIndexValue item = GetCacheIndexValueByItem();

            if (item != null)
            {
                value = item.DisplayName;
                if (!string.IsNullOrEmpty(item.ToolTip))
                    tip = item.ToolTip;
                _toolTip.ToolTipTitle = value;
                _toolTip.SetToolTip(this, tip);
                _toolTip.SetToolTip(this._imgToolTip, tip);
            }
        }

        /// <summary>
        /// Resolves the value from the current text, so it also works when the text was typed
        /// rather than picked. Without a match it does nothing.
        /// </summary>
        internal void OpenAddToolTipWindow()
        {
            IoItemIndexValue indexValue = null;
            indexValue = GetCacheIndexValueByText(); 

            if(indexValue == null)
            {
                return; 
            }

            // The dialog is modal. Whatever its ToolTip property holds when it closes is copied
            // back, with no check of how the dialog was closed.
            IndexValueToolTipView addToolTipView = new IndexValueToolTipView(new IndexValueToolTipArgs() { indexId = indexValue.ValueId });
            FormManager.OpenFormDialogInCenterOfMainForm(addToolTipView);

            // need to update the _cacheIndexValue
            indexValue.ToolTip = addToolTipView.ToolTip;
           
            IoItemIndexValue indexValueCached = null;

            // The name lookup and the id lookup return different objects only when several cached
            // items share this ValueId. Both are updated so either lookup sees the new tip.
            if (_cacheIndexValueIdLookup.ContainsKey(indexValue.ValueId))
                indexValueCached = _cacheIndexValueIdLookup[indexValue.ValueId];


            if (indexValueCached != null)
                indexValueCached.ToolTip = addToolTipView.ToolTip;

            // update tooltip
            SetToolTip();

        }

        /// <summary>
        /// Checks permission before opening the rank dialog, and only when security is on for the
        /// session. The current user id is cast to int for the check.
        /// </summary>
        internal void OpenSetIndexGradeWindow()
        {
            IoItemIndexValue indexValue = null;
            indexValue = GetCacheIndexValueByText();

            if (indexValue == null)
            {
                return;
            }

            BLSecurityManager blManager = new BLSecurityManager(DesktopContextBase.CurrentSession);

            if (DesktopContextBase.CurrentSession.IsSecurityEnabled
                  && !blManager.User_Has_Access_To_Property_Value((int)DesktopContextBase.CurrentSession.Current_User_ID, indexValue.ValueId, SecurityAccess.EnumBitAccessMaskPropertyValue.ChangeIndexGrade))
            {
                string messageToShow = string.Format(MessageStrings.Message_Access_Denied_Cannot_View_ChangeIndexGrade_On_PropertyValue, indexValue.ValueId);
                MessageManager.Show_Information(messageToShow);
            }
            else
            {
                // As with the tooltip, the dialog's Grade is copied into the resolved item and
                // into its id-lookup entry after the modal dialog closes.
                SetIndexValueGradeView setIndexValueGradeView = new SetIndexValueGradeView(new SetIndexValueGradeArgs() { indexId = indexValue.ValueId });
                FormManager.OpenFormDialogInCenterOfMainForm(setIndexValueGradeView);

                // need to update the _cacheIndexValue
                indexValue.IndexGrade = setIndexValueGradeView.Grade;

                IoItemIndexValue indexValueCached = null;

                if (_cacheIndexValueIdLookup.ContainsKey(indexValue.ValueId))
                    indexValueCached = _cacheIndexValueIdLookup[indexValue.ValueId];


                if (indexValueCached != null)
                    indexValueCached.IndexGrade = setIndexValueGradeView.Grade;
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, which must match the names assigned in
        /// InitializeComponent.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem item = e.ClickedItem;

            switch (item.Name)
            {
                case "menuItemPermissions":
                    OpenIndexValuePermissions();
                    break;
                case "menuItemAddToolTip":
                    OpenAddToolTipWindow();
                    break;
                case "menuItemSetIndexGrade":
                    OpenSetIndexGradeWindow();
                    break;
                case "menuItemAddNewProperty":
                    OpenAddNewValueWindow();
                    break;
                case "menuItemDeleteRelationship":
                    // Stops here when the session has relational property types disabled, before
                    // any lines are inspected.
                    if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
                    {
                        MessageManager.Show_Information("Relational indexes are not enabled");
                        break;
                    }

                    // Determine what the index values / property values on the right hand side
                    // of the line we are selecting for delete

                    // 1. Loop through all other lines, getting the index value of each

                    List<IoItemIndexValue> indexValuesToUnlink = new List<IoItemIndexValue>();
                    IoItemIndexValue valueToDelete = null;

                    // working right to left (regardless of the direction of the relationship)
                    // we are deleting a child or "subject" relationship which is the arrow pointing at the property

                    for (int i = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines().Count - 1; i >= 0; i--)
                    {
                        // The line list is fetched again through the presenter on each pass
                        // instead of once before the loop.
                        UcIndexToolLine uc = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines()[i];

                        // Only relational lines take part; other line types are skipped.
                        if (!(uc is Relational.UserControlRelationalIndexToolLine))
                        {
                            continue;
                        }

                        // Lines whose text doesn't resolve to a cached value are skipped, so blank
                        // lines add nothing to the unlink list.
                        IoItemIndexValue value = uc._activeToolControl.GetCacheIndexValueByText();

                        if (value == null)
                        {
                            continue;
                        }

                        // The owning line's value is both the value to delete and a member of the
                        // unlink list. If the owning line has no resolved value, valueToDelete
                        // stays null when it is passed on.
                        if (_userControlIndexToolLine == uc)
                        {
                            valueToDelete = value;
                            indexValuesToUnlink.Add(value);
                        }
                        else
                        {
                            indexValuesToUnlink.Add(value);
                        }
                    }

                    // On success the owning line is removed from the tool; otherwise the lines are
                    // left as they are.
                    RelationshipDeleter relationshipDeleter = new RelationshipDeleter(DesktopContextBase.CurrentSession, valueToDelete, indexValuesToUnlink);
                    relationshipDeleter.Execute();

                    if (relationshipDeleter.IsSuccessful)
                    {
                        _userControlIndexToolLine.ProcessRemoveClick(false);
                    }

                    break;
                case "menuItemDeleteIndexFromDatabase":
                    // The current text is resolved to a value, which may be null when nothing
                    // matches. When the delete reports success, the line's values are reloaded and
                    // the combo is cleared.
                    IoItemIndexValue value2 = GetCacheIndexValueByText();

                    if (CommonFunction.DeleteIndexValueFromDatabase(value2))
                    {
                        _userControlIndexToolLine.PopulateAddIndexValuesForLine();
                        Set_Selected_Item(null);
                    }

                    break;
            }
        }

        /// <summary>
        /// Opens the add-value dialog for the owning line. Nothing is refreshed here once it
        /// closes.
        /// </summary>
        private void OpenAddNewValueWindow()
        {
            AddValueArgs args = new AddValueArgs();
            args.line = _userControlIndexToolLine;

            AddValueView addPropView = new AddValueView(args);
            FormManager.OpenFormDialogInCenterOfMainForm(addPropView);
        }

        private void OpenIndexValuePermissions()
        {
            List<object> foundPropertyList = new List<object>();
            IoItemIndexValue indexValue = null;
            indexValue = GetCacheIndexValueByText();

            if (indexValue == null)
            {
                return;
            }

            // Converts the cached value to a PropValue of its own property type, because the
            // permissions form takes a list of objects.
            PropValue property = indexValue.ConvertToBLDocumentPropertyValue(DesktopContextBase.CurrentSession, indexValue.PropertyTypeId);
            foundPropertyList.Add(property);

            FormManager.OpenPermissionsForm(foundPropertyList, false);
        }

        /// <summary>
        /// Removing the item from the strip means it can't be clicked afterwards, so its switch
        /// case becomes unreachable for this combo.
        /// </summary>
        internal void RemoveDeleteRelationsipMenuItem()
        {
            contextMenuStrip1.Items.Remove(menuItemDeleteRelationship);
        }

        internal void RemoveDeleteIndexFromDatabaseMenuItem()
        {
            contextMenuStrip1.Items.Remove(menuItemDeleteIndexFromDatabase);
        }

        /// <summary>
        /// Loads items lazily. DataSource is null only while names are held as autocomplete
        /// suggestions, so the first drop-down binds the full list. Once bound, later drop-downs
        /// skip this block.
        /// </summary>
        private void IndexToolComboBox_DropDown(object sender, EventArgs e)
        {
            if (DataSource == null && _cacheIndexValueList != null && _cacheIndexValueList.Count > 0)
            {

                // The limit is read from the user profile. For example, with 5000 cached items and
                // a limit of 1000, the user is asked before binding, and answering No leaves the
                // list unbound.
                int maximumNumberOfResults = Convert.ToInt32(DesktopContextBase.CurrentSession.UserProfileSettings.Max_Search_Results.ToString());

                if (_cacheIndexValueList.Count > maximumNumberOfResults)
                {
                    DialogResult dr = MessageManager.Show_Question_YesNo("Loading " + (_cacheIndexValueList.Count) + " indexes do you wish to continue?");
                    if (dr == DialogResult.No)
                        return;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Rebinding goes through SetItems with populateAll set, which also rebuilds
                    // the lookups from the same list. The finally block restores the cursor even
                    // if binding throws.
                    SetItems(_cacheIndexValueList, true, _cacheIndexValueList.Count);
                }
                finally {
                    this.Cursor = Cursors.Default;
                }

               
            }
        }



        /// <summary>
        /// A white back color is treated as the read-only state here. In that state only arrow keys
        /// and Ctrl+C go through and all other key presses are swallowed.
        /// </summary>
        private void IndexToolComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // If the control is read only, we need to trap all the key presses
            if (this.BackColor == Color.White)
            {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || (e.Control && e.KeyCode == Keys.C))
                {
                    return;
                }
                else
                {
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else
            {
                ComboBox cmbo = (ComboBox)sender;

                // With no autocomplete names there is nothing to step through, so the key is left
                // to the default handling.
                if (cmbo.AutoCompleteCustomSource.Count == 0)
                    return;

                if (e.KeyCode == Keys.Down)
                {
                    e.SuppressKeyPress = true;

                    // IndexOf gives -1 when the text isn't an exact entry, and -1 is below
                    // Count-1, so Down then jumps to the first name. For example, with 3 names,
                    // index 2 wraps to 0, index 0 goes to 1, and unknown text goes to 0.
                    int index = cmbo.AutoCompleteCustomSource.IndexOf(cmbo.Text);

                    if (index < (cmbo.AutoCompleteCustomSource.Count - 1))
                        cmbo.Text = cmbo.AutoCompleteCustomSource[index + 1];
                    else if (index == (cmbo.AutoCompleteCustomSource.Count - 1))
                        cmbo.Text = cmbo.AutoCompleteCustomSource[0];
                }
                else if (e.KeyCode == Keys.Up)
                {
                    e.SuppressKeyPress = true;

                    // Up wraps from index 0 to the last name. Unknown text (index -1) matches
                    // neither branch, so it is left unchanged.
                    int index = cmbo.AutoCompleteCustomSource.IndexOf(cmbo.Text);

                    if (index > 0)
                        cmbo.Text = cmbo.AutoCompleteCustomSource[index - 1];
                    else if (index == 0)
                        cmbo.Text = cmbo.AutoCompleteCustomSource[cmbo.AutoCompleteCustomSource.Count - 1];

                }

                // Closes the list after every key press in the editable state, so only the text
                // changes as the user steps through names.
                cmbo.DroppedDown = false;
            }
        }

        private void IndexToolComboBox_Click(object sender, EventArgs e)
        {
        }

        private void IndexToolComboBox_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        #region Interface implementation
        /// <summary>
        /// Returns the live cache list, not a copy, so callers that change it also change what this
        /// combo looks up.
        /// </summary>
        public virtual List<IoItemIndexValue> GetItems()
        {
            return _cacheIndexValueList;
        }


        public void SelectAllText()
        { }
        /// <summary>
        /// totalNumberOfProperties is not used here. Duplicate names and ids keep their first item
        /// in the lookups, while _list keeps every name.
        /// </summary>
        public void SetItems(List<IoItemIndexValue> cacheIndexValueList, bool populateAll, int totalNumberOfProperties)
        {
            _cacheIndexValueList = cacheIndexValueList;
            _cacheIndexValueDisplayNameLookUp = new Dictionary<string, IoItemIndexValue>();
            _cacheIndexValueDisplayNameUpperLookUp = new Dictionary<string, IoItemIndexValue>();
            _cacheIndexValueIdLookup = new Dictionary<long, IoItemIndexValue>();
            

            _list = new List<string>();
            if (cacheIndexValueList != null)
            {
                foreach (IoItemIndexValue value in cacheIndexValueList)
                {
                    AddNewLookUpItem(value);                    
                    _list.Add(value.DisplayName);
                }
            }

            BeginUpdate();
            
            // The bound list holds plain strings, so DisplayMember is cleared before binding.
            // DataSource is nulled first so the next assignment rebinds.
            this.DisplayMember = string.Empty;
            DataSource = null;
            if (populateAll)
            {
                DataSource = _list;
            }
            else
            {
                // In this mode the combo shows no entries of its own. The names are offered only
                // through autocomplete until the drop-down handler binds them.
                DataSource = null;

                AutoCompleteCustomSource.Clear();

                AutoCompleteCustomSource.AddRange(_list.ToArray());
            }
            EndUpdate();
        }

        /// <summary>
        /// Keeps the first item per key. Later items with the same name, upper-case name or id are
        /// ignored by that lookup.
        /// </summary>
        private void AddNewLookUpItem(IoItemIndexValue newItem)
        {
            if (!_cacheIndexValueDisplayNameUpperLookUp.ContainsKey(newItem.DisplayName.ToUpper()))
                _cacheIndexValueDisplayNameUpperLookUp.Add(newItem.DisplayName.ToUpper(), newItem);

            if (!_cacheIndexValueDisplayNameLookUp.ContainsKey(newItem.DisplayName))
                _cacheIndexValueDisplayNameLookUp.Add(newItem.DisplayName, newItem);

            if(!_cacheIndexValueIdLookup.ContainsKey(newItem.ValueId))
                _cacheIndexValueIdLookup.Add(newItem.ValueId, newItem);

        }
        /// <summary>
        /// A null item clears both the text and the selection. Otherwise only Text is set, from the
        /// item's name, and SelectedItem is left as is.
        /// </summary>
        public void Set_Selected_Item(IoItemIndexValue item)
        {
            Color itemForeColor = new Color();

            ObjectCollection items = Items;

            // Returned nothing so clear the selected item

            if (item == null)
            {
                Text = null;
                SelectedItem = null;

            }
            else
            {
                var subItems = item.PropValue.SubPropValues;


                // have to set these colours based on type and if it has children
                itemForeColor = CommonFunction.GetStylingColourForListViewItem(subItems);
                // The fore color depends on the item's sub property values, as worked out by
                // CommonFunction.
                Text = item.DisplayName;                
                
                
            }


            // In the null case itemForeColor is still the default Color, which is Color.Empty, so
            // the control uses its default fore color again.
            this.ForeColor = itemForeColor;
        }



        /// <summary>
        /// Returns the cached spelling of the typed name. An exact match is returned as is;
        /// otherwise a case-insensitive match gives the cached casing, e.g. "invoice" becomes
        /// "Invoice". Unmatched text is returned unchanged.
        /// </summary>
        public string GetText()
        {

            if (_cacheIndexValueDisplayNameLookUp.ContainsKey(this.Text))
            {
                return(_cacheIndexValueDisplayNameLookUp[this.Text].DisplayName);
            }

            if (DoesDisplayNameExistNoCase(this.Text))
            {
                return (_cacheIndexValueDisplayNameUpperLookUp[this.Text.ToUpper()].DisplayName); 
            }
     
             return Text;
       
        }
        /// <summary>
        /// Because GetText first maps the text to its cached casing, the exact-name lookup here
        /// also finds values typed in a different case. Blank or unmatched text gives null.
        /// </summary>
        public IoItemIndexValue GetCacheIndexValueByText()
        {
            string searchText = GetText();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                if (_cacheIndexValueDisplayNameLookUp.ContainsKey(searchText))
                {
                    return _cacheIndexValueDisplayNameLookUp[searchText];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            } 
        }

        /// <summary>
        /// Uses the selected entry's string. With the list bound, that string is the display name
        /// itself.
        /// </summary>
        public IoItemIndexValue GetCacheIndexValueByItem()
        {
            if (SelectedItem == null)
                return null;

            string searchText = SelectedItem.ToString();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                if (_cacheIndexValueDisplayNameLookUp.ContainsKey(searchText))
                {
                    return _cacheIndexValueDisplayNameLookUp[searchText];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }



        public void UnHookOnEnterEvent(EventHandler ev)
        {
            this.Enter -= ev;
        }

        public void HookOnEnterEvent(EventHandler ev)
        {
            this.Enter += ev;
        }

        public void UnHookOnTextChangedEvent(EventHandler ev)
        {
            this.TextChanged -= ev;
        }

        public void HookOnTextChangedEvent(EventHandler ev)
        {
            this.TextChanged += ev;
        }

        /// <summary>
        /// Hides the control and also deactivates its tooltip so the balloon doesn't pop up for a
        /// hidden control.
        /// </summary>
        public new void Hide()
        {
            base.Hide();
            if (_toolTip != null) _toolTip.Active = false;
        }
        public void SetSelectedItemToFirstInList()
        {
        }
        /// <summary>
        /// Sets Text only when the cache is non-empty and holds the id. Otherwise the current text
        /// is left unchanged.
        /// </summary>
        public void SetSelectedItemById(long valueId)
        {
            List<IoItemIndexValue> list = _cacheIndexValueList;
            if (list != null && list.Count > 0)
            {
                if(_cacheIndexValueIdLookup.ContainsKey(valueId))
                    Text = _cacheIndexValueIdLookup[valueId].DisplayName;
            }
        }

        /// <summary>
        /// Reuses the cached instance when the id is already known. A new item is added to the
        /// cache list and lookups, but not to _list, so the bound names and autocomplete names
        /// don't include it until SetItems runs again.
        /// </summary>
        public void AddAndSelectValue(IoItemIndexValue newItem)
        {
            {
                IoItemIndexValue foundItem = null;   
                if(_cacheIndexValueIdLookup.ContainsKey(newItem.ValueId))
                {
                    foundItem = _cacheIndexValueIdLookup[newItem.ValueId];
                }

                if (foundItem == null)
                {
                    if (_cacheIndexValueList == null) 
                        _cacheIndexValueList = new List<IoItemIndexValue>();

                    _cacheIndexValueList.Add(newItem);
                    AddNewLookUpItem(newItem);
                    foundItem = newItem;
                }

                RefreshItems();
                // The selection is made with the cached instance, so later edits to it reach the
                // same object the lookups hold.
                Set_Selected_Item(foundItem);

               
            }
        }

        public IoItemIndexValue GetItemByDisplayName(string displayName)
        {
            if (_cacheIndexValueDisplayNameLookUp.ContainsKey(displayName))
                return _cacheIndexValueDisplayNameLookUp[displayName];
            else
                return null;
        }

        /// <summary>
        /// Compares upper-cased strings, so this test and GetText agree on which names match
        /// regardless of case.
        /// </summary>
        public bool DoesDisplayNameExistNoCase(string displayName)
        {
                if (_cacheIndexValueDisplayNameUpperLookUp.ContainsKey(displayName.ToUpper()))
                    return true;
            

            return false;
        }


        /// <summary>
        /// Passing null leaves all three lookups empty, clears the autocomplete names and unbinds
        /// the list.
        /// </summary>
        public void ClearItems()
        {
            SetItems(null, false,0);
            Text = string.Empty;
        }

        public IoItemIndexValue GetFirstItem()
        {
            List<IoItemIndexValue> items = GetItems();
            if (items != null && items.Count > 0)
            {
                return items[0];
            }
            return null;
        }

        /// <summary>
        /// Skips items whose names are empty or only whitespace, and returns null when every name
        /// is blank or the list is empty.
        /// </summary>
        public IoItemIndexValue GetFirstNonBlankItem()
        {
            List<IoItemIndexValue> items = GetItems();
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    if (item.DisplayName.Trim() != string.Empty)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public void UpdateSettings(IndexToolSettingsBase settings)
        {
        }

        public void ResetItems()
        {
        }

        public void SetText(string selectedText)
        {
            Text = selectedText;
        }

        /// <summary>
        /// Clears any selection first, so the caret ends up after the last character instead of
        /// leaving a highlighted range.
        /// </summary>
        public void SetCursorToEndOfText()
        {
            SelectionLength = 0;
            SelectionStart = Text.Length;
        }

        public void SetFocus()
        {
            this.Focus();
        }

        public bool HasFocus()
        {
            return Focused;
        }

        /// <summary>
        /// Must run before the menu actions that use the owning line. A read-only combo is
        /// disabled, keeps its own back color and uses DropDownList style. Control_Leave is
        /// optional and is hooked only when non-null.
        /// </summary>
        public void Initalize(UcIndexToolLine userControlIndexToolLine, bool readOnly, EventHandler ViewControl_Enter, KeyEventHandler control_KeyUp, EventHandler control_Resize, EventHandler Control_Leave,Color color)
        {
            _userControlIndexToolLine = userControlIndexToolLine;
            // SetItems later clears this when it binds the plain name strings.
            this.DisplayMember = "DisplayName";
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            _readOnly = readOnly;

            
           
            Dock = DockStyle.Fill;
            Enabled = !readOnly;
            Enter += ViewControl_Enter;
            KeyUp += control_KeyUp;
            if(!readOnly) BackColor = color;
            Resize += control_Resize;
            if(Control_Leave!=null) Leave += Control_Leave;
            if (_readOnly)
            {
                DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        #endregion

        /// <summary>
        /// Explicit interface members forward to the internal methods, so callers holding only the
        /// interface can use them.
        /// </summary>
        void IIndexToolComboBoxControl.RemoveDeleteRelationsipMenuItem()
        {
            RemoveDeleteRelationsipMenuItem();
        }

        void IIndexToolComboBoxControl.RemoveDeleteIndexFromDatabaseMenuItem()
        {
            RemoveDeleteIndexFromDatabaseMenuItem();
        }

        void IIndexToolComboBoxControl.OpenAddToolTipWindow()
        {
            OpenAddToolTipWindow();
        }
        /// <summary>
        /// Shows the control and reactivates the tooltip that Hide turned off.
        /// </summary>
        public new void Show()
        {
            base.Show();
            if (_toolTip != null) _toolTip.Active = true;
        }
    }
}
