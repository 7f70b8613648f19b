/*
 * A date picker that serves as the value control of one index tool line and exposes a single
 * cached index value through the IIndexToolControl contract. The picker's Value also acts as the
 * selection: MinDate means empty, so GetText returns an empty string for it and Get_DateTime_Value
 * returns null. SetItems stores the list given by the line, and the lookup methods read its first
 * element or search it by ValueId or by date. The context menu's delete command collects cached
 * values from the relational lines of the same tool, passes them to RelationshipDeleter, and
 * removes this line when that call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using CompleteDateTimePicker;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Relational;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Relational;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    internal partial class IndexToolDateTimePicker : CompleteDateTimePickerControl, IIndexToolControl
    {
        #region Public Constructors

        public IndexToolDateTimePicker()
        {
            InitializeComponent();

            UseDefaultDateTimeControlsToToday = DesktopContextBase.CurrentSession.DefaultDateTimeControlsToToday;
            DateFormat =   StripFormatToMakeValid(DesktopContextBase.CurrentSession.DateTime_Format);
            
            // Limiting the range to the SqlDateTime bounds keeps any chosen date storable as an
            // SQL Server datetime. MinDate also serves as the empty marker that GetText and
            // Get_DateTime_Value test for.
            MinDate = SqlDateTime.MinValue.Value;
 
            MaxDate = SqlDateTime.MaxValue.Value;

            ThemeState.ThemeSettings.SetThemeForUc(this);

            // The menu is attached to the inner text box, so it opens when the user right-clicks
            // the date text.
            txtDate.ContextMenuStrip = contextMenuStrip1;
            menuItemDeleteRelationship.Click += MenuItemDeleteRelationship_Click;
        }

        #endregion Public Constructors

        private void MenuItemDeleteRelationship_Click(object sender, EventArgs e)
        {
            // When relational types are disabled, the user is told so and nothing is collected or
            // deleted.
            if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
            {
                MessageManager.Show_Information("Relational indexes are not enabled");
                return;
            }

            var relatedValues = new List<IoItemIndexValue>();
            IoItemIndexValue valueToDelete = null;

            // Lines are visited from last to first, so relatedValues ends up in reverse line
            // order. _userControlIndexToolLine must be set before the menu is used, because it
            // supplies the parent tool.
            for (int lineIndex = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines().Count - 1; lineIndex >= 0; lineIndex--)
            {
                UcIndexToolLine line = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines()[lineIndex];
                if (!(line is UserControlRelationalIndexToolLine))
                    continue;

                IoItemIndexValue indexValue = line._activeToolControl.GetCacheIndexValueByText();
                if (indexValue == null)
                    continue;

                // The value from this control's own line becomes the one to delete and is also
                // added to the related values. If this line is not relational or has no cached
                // value, valueToDelete stays null.
                if (line == _userControlIndexToolLine)
                    valueToDelete = indexValue;
                relatedValues.Add(indexValue);
            }

            var deleter = new RelationshipDeleter(DesktopContextBase.CurrentSession, valueToDelete, relatedValues);
            deleter.Execute();
            // The line is removed only after the deleter reports success.
            if (deleter.IsSuccessful)
                _userControlIndexToolLine.ProcessRemoveClick(false);
        }

        #region Public Properties

        #endregion Public Properties

        #region Public Methods

        #region IIndexToolControl members

        public TextBox TxtDate
        {
            get
            {
                return txtDate;
            }
        }

        public bool HasFocus()
        {
            // Returns true when either the inner text box or the picker itself has focus.
            return txtDate.Focused || Focused;
        }

        public string GetText()
        {
            // Both the configured MinDate and DateTime.MinValue count as no date. Any other value
            // is written in the fixed ISO 8601 format from DateTimeHelper, so the returned text
            // does not depend on the display DateFormat.
            if (Value == MinDate || Value == DateTime.MinValue)
                return "";
            else
                return Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
        }

        private void IndexToolDateTimePicker_Enter(object sender, EventArgs e)
        {
            
        }

        #endregion IIndexToolControl members

        #endregion Public Methods

        private void IndexToolDateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press that reaches this handler as handled, so the keystroke goes no
            // further.
            e.Handled = true;
        }

        public DateTime? Get_DateTime_Value()
        {
            if (Value == MinDate || Value == DateTime.MinValue)
                return null;
            else
                return Value;
        }

        #region Private Methods

        #endregion Private Methods

        #region IIndexToolControl members



        private List<IoItemIndexValue> Get_Items()
        {
            return _listPropValueAndType;
        }

        List<IoItemIndexValue> _listPropValueAndType;
        /// <summary>
        /// Keeps the caller's list by reference and replaces any earlier one. populateAll and
        /// totalNumberOfProperties are ignored, and passing null clears the cache, as ClearItems
        /// does.
        /// </summary>
        public void SetItems(List<IoItemIndexValue> lstTypeValues, bool populateAll, int totalNumberOfProperties)
        {
            _listPropValueAndType = lstTypeValues;
        }

        /// <summary>
        /// A null item resets Value to MinDate, the empty marker. An item whose DateTimeValue is
        /// null leaves Value unchanged.
        /// </summary>
        public void Set_Selected_Item(IoItemIndexValue item)
        {
            if (item == null)
                Value = MinDate;
            else if (item.DateTimeValue != null)
                Value = item.DateTimeValue.Value;
        }

        /// <summary>
        /// Returns the first cached value whatever date is displayed, or null when the cache is
        /// null or empty. GetCacheIndexValueByItem behaves the same way.
        /// </summary>
        public IoItemIndexValue GetCacheIndexValueByText()
        {
            if (_listPropValueAndType != null && _listPropValueAndType.Count > 0)
                return _listPropValueAndType[0];
            else
                return null;
        }

        public IoItemIndexValue GetCacheIndexValueByItem()
        {
            if (_listPropValueAndType != null && _listPropValueAndType.Count > 0)
                return _listPropValueAndType[0];
            else
                return null;
        }

        /// <summary>
        /// Enter and TextChanged handlers are attached to the inner text box, not to the picker
        /// control itself.
        /// </summary>
        public void UnHookOnEnterEvent(EventHandler ev)
        {
            txtDate.Enter -= ev;
        }

        public void HookOnEnterEvent(EventHandler ev)
        {
            txtDate.Enter += ev;
        }

        public void UnHookOnTextChangedEvent(EventHandler ev)
        {
            txtDate.TextChanged -= ev;
        }

        public void HookOnTextChangedEvent(EventHandler ev)
        {
            txtDate.TextChanged += ev;
        }

        public void SetSelectedItemToFirstInList()
        {
            Set_Selected_Item(null);
        }

        /// <summary>
        /// Selects the first cached entry with the given ValueId. When no entry matches, or the
        /// cache is empty, the current date stays as it is.
        /// </summary>
        public void SetSelectedItemById(long valueId)
        {
            if (_listPropValueAndType != null && _listPropValueAndType.Count > 0)
            {
                var wantedItem = _listPropValueAndType.Find(val => val.ValueId == valueId);
                if (wantedItem != null)
                    Set_Selected_Item(wantedItem);
            }
        }

        public void AddAndSelectValue(IoItemIndexValue item)
        {
        }

        public void ClearItems()
        {
            SetItems(null, false, 0);
        }

        public IoItemIndexValue GetFirstItem()
        {
            var items = Get_Items();
            if (items != null && items.Count > 0)
                return items[0];
            else
                return null;
        }

        public IoItemIndexValue GetFirstNonBlankItem()
        {
            var items = Get_Items();
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                    if (item.DisplayName.Trim() != string.Empty)
                        return item;
            }
            return null;
        }

        /// <summary>
        /// GetItems always returns a list with one element, which may be null, so the count check
        /// passes even when the cache is empty; the null test inside Find handles that case. A
        /// match needs an entry whose DateTimeValue equals the current Value.
        /// </summary>
        public IoItemIndexValue GetVisibleItem()
        {
            var items = GetItems();

            if (items != null && items.Count > 0)
                return items.Find(val => val != null && val.DateTimeValue == Value);
            else
                return null;
        }
        /// <summary>
        /// Compares display names ordinally and ignores case, so a search for "abc" finds an entry
        /// named "ABC". A null cache gives false.
        /// </summary>
        public bool DoesDisplayNameExistNoCase(string p)
        {
            var items = Get_Items();
            return items != null && items.Exists(val => val != null && string.Equals(val.DisplayName, p, StringComparison.OrdinalIgnoreCase));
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

        /// <summary>
        /// Wraps GetFirstItem in a new list with one element, so callers see at most the first
        /// cached value. When the cache is empty, the list contains null.
        /// </summary>
        public List<IoItemIndexValue> GetItems()
        {

            return new List<IoItemIndexValue>() { GetFirstItem() };
        }
        public void UpdateSettings(IndexToolSettingsBase settings)
        {
        }

        public void SelectAllText()
        {
        }

        #endregion IIndexToolControl

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        #region IIndexToolControl members

        void IIndexToolControl.Show()
        {
            base.Show();
        }

        void IIndexToolControl.Hide()
        {
            base.Hide();
        }

        #endregion

        /// <summary>
        /// The owning index tool line, assigned from outside. The delete command reads its parent
        /// tool and removes the line on success.
        /// </summary>
        internal UcIndexToolLine _userControlIndexToolLine;
    }
}
