/*
 * Dockable view that lists every document property value for the property types found in the
 * cache, grouped by property type category. On load it gathers the values for each type through
 * BLDocumentManager, sorts them, and builds eleven columns and one row per value. It creates a
 * ListViewGroup the first time a category appears. In the list, Ctrl+A selects every row under a
 * wait cursor, and Ctrl+C hands the list to the shared clipboard copy helper.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;


using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Desktop.Ui.Managers;

namespace MeltaRex.Desktop.Ui.Views
{
    public partial class ReportView : MeltaRexDockableView
    {
        public ReportView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
        }
        #region Form Event Handlers
        private void Form_IO_Security_Rules_Load(object sender, EventArgs e)
        {
            try
            {
                var bl_document = new BLDocumentManager(DesktopContextBase.CurrentSession);

                // The type list comes from the cache with the ALL static type filter; each type's
                // values are then fetched and appended to one list.
                var propertyTypeList = bl_document.SelectPropTypesFromCache(default(SecurityAccess.EnumBitAccessMaskPropertyType), PropType.Static_Type_Enum.ALL);

                var valuesList = new List<PropValueAndType>();

                foreach (var hop in propertyTypeList)
                    valuesList.AddRange(bl_document.Select_Document_Property_Value_And_Type_List_ByType(hop));

                // Three sorts run in turn. The last one, by Property_Type_Category, sets the order
                // in which rows are added, so the rows of one category are added together.
                valuesList.Sort(delegate(PropValueAndType p1, PropValueAndType p2) { return p1.Value_Display_Name.CompareTo(p2.Value_Display_Name); });
                valuesList.Sort(delegate(PropValueAndType p1, PropValueAndType p2) { return p1.Property_Type_ID.CompareTo(p2.Property_Type_ID); });
                valuesList.Sort(delegate(PropValueAndType p1, PropValueAndType p2) { return p1.Property_Type_Category.CompareTo(p2.Property_Type_Category); });

                // Column order must match the sub-item order below: the item's own text fills the
                // first column, and each SubItems.Add fills the next one.
                listView1.Columns.Add("Property_Type_Category");
                listView1.Columns.Add("Property_Type_System_Name");
                listView1.Columns.Add("Property_Type_Data_Type");

                listView1.Columns.Add("Value_ID");
                listView1.Columns.Add("Value_Display_Name");
                listView1.Columns.Add("Value_DateTime");
                listView1.Columns.Add("Value_Int");
                listView1.Columns.Add("Value_Double");
                listView1.Columns.Add("Value_BigInt");
                listView1.Columns.Add("Value_Bit");
                listView1.Columns.Add("Value_Decimal");
                listView1.FullRowSelect = true;
                listView1.ShowGroups = true;

                // Maps the string form of a category to its group so that each category gets
                // exactly one group. For example, three values in the same category create the
                // group on the first value and reuse it twice.
                Dictionary<string, ListViewGroup> go = new Dictionary<string, ListViewGroup>();

                foreach (var item in valuesList)
                {
                    // The category text serves as both the first column value and the group
                    // header.
                    ListViewItem _ListViewItem = new ListViewItem(item.Property_Type_Category.ToString());
                    ListViewGroup _Group = null;

                    if (go.ContainsKey(item.Property_Type_Category.ToString()))
                    {
                        _Group = go[item.Property_Type_Category.ToString()];
                    }
                    else
                    {
                        _Group = new ListViewGroup(item.Property_Type_Category.ToString(), HorizontalAlignment.Left);
                        listView1.Groups.Add(_Group);
                        go.Add(item.Property_Type_Category.ToString(), _Group);
                    }

                    // Add to group.
                    _ListViewItem.Group = _Group;

                    _ListViewItem.SubItems.Add(item.Property_Type_System_Name);
                    _ListViewItem.SubItems.Add(item.Property_Type_Data_Type.ToString());

                    _ListViewItem.SubItems.Add(item.Value_ID.ToString());
                    _ListViewItem.SubItems.Add(item.Value_Display_Name.ToString());
                    _ListViewItem.SubItems.Add(item.Value_DateTime.ToString());
                    _ListViewItem.SubItems.Add(item.Value_Int.ToString());
                    _ListViewItem.SubItems.Add(item.Value_Double.ToString());
                    _ListViewItem.SubItems.Add(item.Value_BigInt.ToString());
                    _ListViewItem.SubItems.Add(item.Value_Bit.ToString());
                    _ListViewItem.SubItems.Add(item.Value_Decimal.ToString());

                    listView1.Items.Add(_ListViewItem);
                }

                // Grid lines are switched on only after all rows have been added.
                listView1.GridLines = true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }
        }


        #region keystrokes
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // The wait cursor is shown while rows are selected one by one, and the finally block
            // restores it even if selection throws.
            if (e.Control && e.KeyCode == Keys.A)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    Select_All_Items();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            // Checked separately from Ctrl+A; since the key codes differ, one key event can match
            // at most one branch.
            if (e.Control && e.KeyCode == Keys.C)
                CommonFunction.CopyListViewToClipboard(listView1, true);
        }

        #endregion
        #endregion

        #region Functions
        /// <summary>
        /// Sets Selected on each row by index; an empty list leaves the loop with nothing to do.
        /// </summary>
        internal void Select_All_Items()
        {
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].Selected = true;
        }
        #endregion

        #region Overrides
        #endregion
    }
}
