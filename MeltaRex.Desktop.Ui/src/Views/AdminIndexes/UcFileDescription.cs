/*
 * Edits the ordered set of property types that form a document's file description.
 * InitalizeControl reads the stored setting as pairs of type ID and position. It lists those types
 * checked, in stored order, then adds every other user-defined type unchecked. The Up and Down
 * buttons reorder the list. Save writes only the checked items, renumbered by where they now sit.
 * The order of unchecked items is never stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Chooses the properties, and their order, that make up a document's file description. They
    /// are stored as the Display_Name_Type_List setting: each checked type with its position.
    /// </summary>
    public partial class UcFileDescription : UserControl
    {
        public UcFileDescription()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Lists the stored types first, checked and in their order, then the other user-defined
        /// types.
        /// </summary>
        internal void InitalizeControl()
        {
            var session = DesktopContextBase.CurrentSession;
            // A null parse result becomes an empty list, so the control starts with nothing
            // checked instead of failing.
            var stored = SystemInfo.Get_DisplayNameList_From_XML(
                new BLSystemInformationManager(session).Read_System_Information_ByKey_FromDb(EnumSystemInformationKey.Display_Name_Type_List, string.Empty))
                         ?? new List<KeyValuePair<short, short>>();
            var types = new BLDocumentManager(session).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);

            lstTypes.Items.Clear();
            // Order comes from the sequence of the stored list; the stored position in each pair
            // is not read. Stored IDs with no matching user-defined type are dropped here, so the
            // next Save removes them.
            foreach (var pair in stored)
            {
                var type = types.Find(val => val.Type_ID == pair.Key);
                if (type != null) lstTypes.Items.Add(type, true);
            }
            foreach (var type in types)
                if (!stored.Exists(val => val.Key == type.Type_ID)) lstTypes.Items.Add(type, false);
        }

        internal void Save()
        {
            var list = new List<KeyValuePair<short, short>>();
            // Positions are renumbered from 0 in list order. If A is checked, B unchecked and C
            // checked, Save writes (A,0) and (C,1).
            short order = 0;
            foreach (PropType type in lstTypes.CheckedItems)
                list.Add(new KeyValuePair<short, short>(type.Type_ID, order++));
            new BLSystemInformationManager(DesktopContextBase.CurrentSession).Save_System_Information(
                EnumSystemInformationKey.Display_Name_Type_List, SystemInfo.Make_XML_From_DisplayNameList(list));
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        /// <summary>
        /// With no selection the index is -1 and the move is ignored. Moving the first item up
        /// gives -1, and moving the last item down gives newIndex equal to Count; both are also
        /// ignored.
        /// </summary>
        private void MoveSelected(int step)
        {
            var index = lstTypes.SelectedIndex;
            var newIndex = index + step;
            if (index < 0 || newIndex < 0 || newIndex >= lstTypes.Items.Count) return;
            var item = lstTypes.Items[index];
            // Removing and inserting the item drops its checked state, so the state is read first
            // and set again after the insert.
            var isChecked = lstTypes.GetItemChecked(index);
            lstTypes.Items.RemoveAt(index);
            lstTypes.Items.Insert(newIndex, item);
            lstTypes.SetItemChecked(newIndex, isChecked);
            // Reselecting the moved item lets repeated clicks keep moving the same item.
            lstTypes.SelectedIndex = newIndex;
        }
    }
}
