/*
 * A combo box that lists index values and also reads as a yes/no field for an index tool line.
 * SetItems binds the given list as the box's items and keeps the same list, which the id,
 * first-item, first-non-blank, visible-item and name lookups then search. Selecting sets the text
 * to an item's display name, while GetText only reports "Yes", "No" or an empty string. Several
 * interface members are left empty here, and the hook methods add or remove outside handlers for
 * the Enter and TextChanged events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Domain.Relational;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    public partial class IndexToolComboBoxBit : ComboBox, IIndexToolControl
    {
        #region Members
        internal UcIndexToolLine _userControlIndexToolLine;

        /// <summary>
        /// The list last given to SetItems; lookups by id, first item and first non-blank item
        /// read it.
        /// </summary>
        private List<IoItemIndexValue> _listPropValueAndType = null;
                
        #endregion


        #region Constructors
        /// <summary>
        /// The owning line is stored before InitializeComponent runs; that method only sets the
        /// flat style inside a suspended layout.
        /// </summary>
        public IndexToolComboBoxBit(UcIndexToolLine line)
        {
            _userControlIndexToolLine = line;
            InitializeComponent();
        }
        #endregion

        #region Initialization

        private void InitializeComponent()
        {

            this.SuspendLayout();
            // 
            // IndexToolComboBoxBit
            // 
            FlatStyle = FlatStyle.Flat;
            
            this.ResumeLayout(false);

        }
    
        #endregion
        #region Interface

        public virtual List<IoItemIndexValue> GetItems()
        {
            return _listPropValueAndType;
        }

        public bool HasFocus()
        {
            return Focused;
        }

        public virtual void SetItems(List<IoItemIndexValue> lstTypeValues, bool populateAll, int totalNumberOfProperties)
        {
            // Items are bound directly, so the selected item is the value object itself and is
            // cast back in the lookups below.
            DataSource = lstTypeValues;
            _listPropValueAndType = lstTypeValues;
           
        }

        public void Set_Selected_Item(IoItemIndexValue item)
        {
            if (item != null)
            {
                Text = item.DisplayName;
            }
            else
                Text = "";
        }

        public string GetText()
        {
            // "Yes"/"True" and "No"/"False" are matched ignoring case and outer spaces, and map to
            // "Yes" or "No"; any other text gives an empty string.
            if (Text.ToUpper().Trim() == "YES" || Text.ToUpper().Trim() == "TRUE")
                return "Yes";
            else if (Text.ToUpper().Trim() == "NO" || Text.ToUpper().Trim() == "FALSE")
                return "No";
            else
                return "";
        }

        /// <summary>
        /// This method and GetCacheIndexValueByItem both read SelectedItem and cast it back, not
        /// the text. A null selection gives null.
        /// </summary>
        public IoItemIndexValue GetCacheIndexValueByText()
        {
            if (SelectedItem != null)
                return (IoItemIndexValue)SelectedItem;
            else
                return null;
        }

        public IoItemIndexValue GetCacheIndexValueByItem()
        {
            if (SelectedItem != null)
                return (IoItemIndexValue)SelectedItem;
            else
                return null;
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

        public void SetSelectedItemToFirstInList()
        {
                // Here "first in list" means no selection: the text is cleared.
                Set_Selected_Item(null);
        }

        /// <summary>
        /// The stored list is searched by ValueId and the first match wins. An empty list, a null
        /// list or an unknown id leaves the current text unchanged. For example, asking for id 7
        /// when no item has it does nothing.
        /// </summary>
        public void SetSelectedItemById(long valueId)
        {
            if (_listPropValueAndType != null && _listPropValueAndType.Count > 0)
            {
                IoItemIndexValue item = _listPropValueAndType.Find(val => val.ValueId == valueId);
                if (item != null)
                {
                   Set_Selected_Item(item);
                }
            }
        }

        /// <summary>
        /// Passing null unbinds the items and drops the stored list, so GetFirstItem,
        /// GetFirstNonBlankItem and GetVisibleItem then return null. The text itself is not cleared
        /// here.
        /// </summary>
        public void ClearItems()
        { 
            SetItems(null, false, 0);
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
        /// Items whose display name is empty or only spaces are skipped. For example, a list with
        /// display names " " and "Yes" returns the "Yes" item.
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
        /// <summary>
        /// The text is matched exactly and case-sensitively against each display name, and the
        /// first match is returned. Text "yes" does not find an item named "Yes".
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

        /// <summary>
        /// The item is not added to the stored list. Only its display name is shown, through
        /// Set_Selected_Item.
        /// </summary>
        public void AddAndSelectValue(IoItemIndexValue item)
        {
            Set_Selected_Item(item);
        }

        /// <summary>
        /// The match ignores case by ordinal comparison and skips null entries. No stored list
        /// gives false.
        /// </summary>
        public bool DoesDisplayNameExistNoCase(string p)
        {
            var items = GetItems();
            return items != null && items.Exists(val => val != null && string.Equals(val.DisplayName, p, StringComparison.OrdinalIgnoreCase));
        }

        public void UpdateSettings(IndexToolSettingsBase settings)
        {
        }

        public void ResetItems()
        {
        }

        /// <summary>
        /// SetText is empty, so callers cannot set this box's text this way; use Set_Selected_Item.
        /// </summary>
        public void SetText(string selectedText)
        {

        }


        public void SetCursorToEndOfText()
        {
            
        }

        public void SetFocus()
        {
            this.Focus();
        }

        public void SelectAllText()
        { }

        /// <summary>
        /// These explicit interface members forward to the control's own Show and Hide.
        /// </summary>
        void IIndexToolControl.Show() => Show();
        void IIndexToolControl.Hide() => Hide();
        #endregion
    }
}
