/*
 * A borderless text box that serves as the value control of an index tool line under the
 * IIndexToolControl contract. SetItems keeps the list handed in by the line. Selecting an entry
 * writes its DisplayName into Text, and GetVisibleItem maps the shown text back to an entry. Enter
 * and TextChanged hooks attach directly to this control's own events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Relational;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Relational;


namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    internal partial class IndexToolTextBox : TextBox, IIndexToolControl
    {
        #region Public Constructors

        public IndexToolTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only hides the box; no caption text is set.
        /// </summary>
        public void SetToVariousCaption()
        {
            Visible = false;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            BorderStyle = BorderStyle.None;
            ResumeLayout(false);
        }



        /// <summary>
        /// Returns the stored list itself, which may be null, so changes a caller makes to it reach
        /// this control's cache.
        /// </summary>
        public List<IoItemIndexValue> GetItems()
        {
            return _indexToolValueList;
        }
        public bool HasFocus()
        {
            return Focused;
        }

        List<IoItemIndexValue> _indexToolValueList;

        /// <summary>
        /// populateAll and totalNumberOfProperties are ignored. Passing null, as ClearItems does,
        /// empties the cache.
        /// </summary>
        public void SetItems(List<IoItemIndexValue> indexToolValueList, bool populateAll, int totalNumberOfProperties)
        {
            _indexToolValueList = indexToolValueList;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// A null item clears the text. Otherwise the entry's DisplayName is shown, and that is the
        /// value GetVisibleItem later matches against.
        /// </summary>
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
            return Text;
        }


        /// <summary>
        /// Both cache lookups return the first stored entry regardless of the current text, or null
        /// when nothing is stored.
        /// </summary>
        public IoItemIndexValue GetCacheIndexValueByText()
        {
            if (_indexToolValueList != null && _indexToolValueList.Count > 0)
                return _indexToolValueList[0];
            else
                return null;
        }

        public IoItemIndexValue GetCacheIndexValueByItem()
        {
            if (_indexToolValueList != null && _indexToolValueList.Count > 0)
                return _indexToolValueList[0];
            else
                return null;
        }

        public void UnHookOnEnterEvent(EventHandler ev)
        {
            Enter -= ev;
        }

        public void HookOnEnterEvent(EventHandler ev)
        {
            Enter += ev;
        }

        public void UnHookOnTextChangedEvent(EventHandler ev)
        {
            TextChanged -= ev;
        }

        public void HookOnTextChangedEvent(EventHandler ev)
        {
            TextChanged += ev;
        }

        public void SetSelectedItemToFirstInList()
        {
            Set_Selected_Item(null);
        }

        /// <summary>
        /// Shows the first entry with a matching ValueId. If no entry matches, the text is left
        /// unchanged.
        /// </summary>
        public void SetSelectedItemById(long valueId)
        {
            if (_indexToolValueList != null && _indexToolValueList.Count > 0)
            {
                var wantedItem = _indexToolValueList.Find(val => val.ValueId == valueId);
                if (wantedItem != null)
                    Set_Selected_Item(wantedItem);
            }
        }

        /// <summary>
        /// Shows PropValue.Value_Display_Name without changing the stored list. A null item or a
        /// null PropValue is ignored.
        /// </summary>
        public void AddAndSelectValue(IoItemIndexValue item)
        {
            if (item == null || item.PropValue == null)
                return;
            Text = item.PropValue.Value_Display_Name;
        }

        public void ClearItems()
        {
            SetItems(null, false, 0);
        }

        public IoItemIndexValue GetFirstItem()
        {
            var items = GetItems();
            if (items != null && items.Count > 0)
                return items[0];
            else
                return null;
        }

        /// <summary>
        /// Returns the first entry whose DisplayName is not empty or whitespace, or null if there
        /// is none.
        /// </summary>
        public IoItemIndexValue GetFirstNonBlankItem()
        {
            var items = GetItems();
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                    if (item.DisplayName.Trim() != string.Empty)
                        return item;
            }
            return null;
        }
        /// <summary>
        /// Matches DisplayName exactly and case-sensitively against Text and returns the first
        /// match. Text typed by hand that matches no entry yields null.
        /// </summary>
        public IoItemIndexValue GetVisibleItem()
        {
            var items = GetItems();

            if (items != null && items.Count > 0)
                return items.Find(val => val.DisplayName == Text);
            else
                return null;
        }
        /// <summary>
        /// Unlike GetVisibleItem, this comparison ignores case, so "Invoice" matches an entry named
        /// "INVOICE".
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

        public void SetText(string selectedText)
        {
        }

        public void SetCursorToEndOfText()
        {
        }

        public void SetFocus()
        {
            Focus();
        }

        public void SelectAllText()
        {
        }

        #endregion Public Methods

        #region IIndexToolControl
        
        #region IIndexToolControl members

        /// <summary>
        /// These explicit interface members forward to the control's own Show and Hide.
        /// </summary>
        void IIndexToolControl.Show()
        {
            Show();
        }

        void IIndexToolControl.Hide()
        {
            Hide();
        }

        #endregion

        #endregion IIndexToolControl
    }
}
