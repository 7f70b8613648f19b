/*
 * Connects the rich text box and drop-down button of UcInfiniteLookUpView to a floating
 * suggestions form. The constructor stores the view and data and then wires the events, and it
 * creates the form last; every method that uses _fmrInfiniteSuggestions depends on that step.
 * Keystrokes in the text box either move the selection in the form, hide the form, or restart its
 * look-up timer. The drop-down button first invokes the data callback and then toggles the form.
 * ShowLookUp sizes the form and places it under the control, then raises it to the top without
 * taking focus.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    // Automatically it will start looking in for all PropValues that start with the letter/s you have typed.
    internal class InfiniteLookUpPresenter : IInfiniteLookUpPresenter
    {
        /// <summary>
        /// Only ShowLookUp calls this, to raise the suggestions form in the z-order.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        // When a control is first clicked On we select all text. Once that is done or subsequent clicks will not be highlighted and can thus work normally.
        private bool _isFirstClick = false;
        /// <summary>
        /// SetData replaces this, and the suggestions form receives the same object through
        /// UpdateData.
        /// </summary>
        internal InfiniteLookUpData _data;
        /// <summary>
        /// InitalizeControl creates this with this presenter as its owner, so it is null until
        /// then.
        /// </summary>
        internal FrmInfiniteSuggestionsView _fmrInfiniteSuggestions;
        internal UcInfiniteLookUpView _view;
        #region Constructors

        public InfiniteLookUpPresenter(UcInfiniteLookUpView view, InfiniteLookUpData data)
        {
            _view = view;
            _data = data;
            // LoadUserSelection runs before InitalizeControl, while the suggestions form does not
            // exist yet.
            LoadUserSelection();
            InitalizeControl();
        }

        public void StartPaging(bool isNewSearch)
        {
            _fmrInfiniteSuggestions.StartPaging(isNewSearch);
        }

        public ZendaRexVirtualListView GetListView()
        {
            return _fmrInfiniteSuggestions._control._zendaRexListView;
        }

        #endregion Constructors
        #region Public methods

        public void ShowLookUp()
        {
            // When the form is already visible, the call does nothing, so the form is not resized
            // again and the view is not registered twice.
            if (!_fmrInfiniteSuggestions.Visible)
            {
                _fmrInfiniteSuggestions.StartPosition = FormStartPosition.Manual;

                var suggestionsFormHeight = 300;
                var screen = Screen.FromControl(_view);

                Point desiredSuggestionsTopLeftOffScreen = ((Control)_view).PointToScreen(new Point(0, ((Control)_view).Height));

                // The height shrinks so the form ends at the bottom of the working area. For
                // example, with the view's bottom edge at screen Y 900 and the working area ending
                // at 1040, 900+300 is more than 1040, so the height becomes 140.
                if (desiredSuggestionsTopLeftOffScreen.Y + suggestionsFormHeight > screen.WorkingArea.Bottom)
                    suggestionsFormHeight = screen.WorkingArea.Bottom - desiredSuggestionsTopLeftOffScreen.Y;

                _fmrInfiniteSuggestions.Height = suggestionsFormHeight;
                // The height is set first; SetLocation then sets the width and position.
                SetLocation();
                _fmrInfiniteSuggestions.Show();
                GlobalMouseDownEventFilter.Register(this._view);

                // The below code forces a suggestions form to Always be placed at the Top of the z index, but not actually given focus
                IntPtr topMostInsertAfterWindowHandle = new IntPtr(-1);
                uint noActivateCode = 16u;
                uint dontMoveCode = 2u;
                uint dontResizeCode = 1u;

                // The flags combine to 19 (2, 1 and 16), so the zero position and size arguments
                // are ignored; the insert-after handle of -1 makes the form topmost.
                SetWindowPos(_fmrInfiniteSuggestions.Handle, topMostInsertAfterWindowHandle, 0, 0, 0, 0, dontMoveCode | dontResizeCode | noActivateCode);
            }
        }

        public void HideLookUp()
        {
            if (_fmrInfiniteSuggestions.Visible)
            {
                _fmrInfiniteSuggestions.Hide();
                return;
            }
        }

        public void FocusSuggestions()
        {
            _fmrInfiniteSuggestions.FocusSuggestions();
        }

        /// <summary>
        /// Data gets refreshed before search so it needs to be set on every new search.
        /// </summary>
        /// <param name="data"></param>
        public void SetData(InfiniteLookUpData data)
        {
            _data = data;
            _fmrInfiniteSuggestions.UpdateData(data);
        }


        /// <summary>
        /// This is the same callback invocation that BtnShowLookUp_Click makes before it toggles
        /// the form.
        /// </summary>
        public void GetUpdatedInfiniteLookUpData()
        {
            if (_data.GetUserChangesInfiniteLookUpData != null)
                _data.GetUserChangesInfiniteLookUpData.Invoke(_view, null);
        }

        public List<MeltaRex.Domain.SearchCriteria.SearchCriteria> GetSavedSearchCriteria()
        {
            return null;
        }

        #endregion Public methods

        #region Implementation of IInfiniteLookUpPresenter

        public void SetSuggestionsBackColour(Color color)
        {
            _fmrInfiniteSuggestions.SetSuggestionsBackColour(color);
        }

        public void SetBackColour(Color color)
        {
            _view.richTextBox1.BackColor = color;
            _view.BackColor = color;
        }

        public PropValue GetSelectedPropValue(bool isIgnoreCase)
        {
            var blDocMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // Without a PropType, the method returns null and no lookup runs; otherwise the
            // current text is matched against display names for that type.
            if (_data.PropType == null) return null;
            return blDocMan.Read_Document_Property_Value_ByDisplayName(_data.PropType.Type_ID, this.GetText(), isIgnoreCase);
        }

        public void SelectAllText()
        {
            this._view.richTextBox1.Focus();
            this._view.richTextBox1.SelectAll();
        }

        public void SetFocus()
        {
            this._view.richTextBox1.Focus();
        }

        public bool ContainsFocus()
        {
            // Focus on the drop-down button counts as not holding focus, even though the button
            // sits inside the view.
            if (_view.btnDropDown.Focused) return false;
           return _view.ContainsFocus;
        }

        public void LoadUserSelection()
        {
           
        }

        public void SaveUserSelection()
        {
            
        }

        public InfiniteLookUpData GetData()
        {
            return _data;
        }

        string IInfiniteLookUpPresenter.GetNonSelectedText()
        {
            return GetNonSelectedText();
        }

        #endregion

        #region Pass Through
        public bool IsLookupVisible()
        {
            return this._fmrInfiniteSuggestions.Visible;
        }

        public string GetText()
        {
            return _view.richTextBox1.Text;
        }

        public void SetText(string val)
        {
            if (_view.richTextBox1.Text == val) return;
            _view.richTextBox1.Text = val;
        }

        public void SetSelectionLength(int val)
        {
            _view.richTextBox1.SelectionLength = val;
        }

        public void SetSelectionStart(int val)
        {
            _view.richTextBox1.SelectionStart = val;
        }

        public string GetTextNotSelected()
        {
            // Returns the text before the caret: for "Apple" with SelectionStart 2, this gives
            // "Ap".
            return _view.richTextBox1.Text.Substring(0, _view.richTextBox1.SelectionStart);
        }

        public Button GetDropDownButton()
        {
            return _view.btnDropDown;
        }

        #endregion

        private void InitalizeControl()
        {
            this._view.btnDropDown.Click += BtnShowLookUp_Click;
            this._view.richTextBox1.KeyDown += RichTextBox1_KeyDown;
            // The LostFocus event of the drop-down button, not of the text box, is wired to the
            // RichTextBox1_LostFocus handler.
            this._view.btnDropDown.LostFocus += RichTextBox1_LostFocus;
            this._view.richTextBox1.Enter += richTextBox1_Enter;
            this._view.richTextBox1.MouseClick += RichTextBox1_MouseClick;
            _fmrInfiniteSuggestions = new FrmInfiniteSuggestionsView(this);
        }

        private void RichTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // The checks run in order and each returns early. Plain Up and Down arrows move the
            // suggestion selection and select all the text. Return and Tab hide the list, Escape
            // hides it, and Ctrl with an arrow hides it. Left and Right do nothing, and every
            // other key restarts the look-up timer.
            if (!e.Control && e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                this._fmrInfiniteSuggestions.SelectPreviousSuggestion();

                _view.richTextBox1.SelectAll();
                return;
            }
            if (!e.Control && e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                this._fmrInfiniteSuggestions.SelectNextSuggestion();
                _view.richTextBox1.SelectAll();
                return;
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;

                HideLookUp();
                _view.richTextBox1.SelectAll();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                HideLookUp();
                return;
            }
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                HideLookUp();
                // Delete and Back are swallowed only when the text is already empty; otherwise
                // they edit the text normally.
                if (_view.richTextBox1.Text == string.Empty) e.Handled = true;
                return;
            }
            // Because && binds tighter than ||, this reads as (Ctrl and Up) or (Ctrl and Down).
            if (e.Control && e.KeyCode == Keys.Up || e.Control && e.KeyCode == Keys.Down)
            {
                HideLookUp();
                e.Handled = true;
                return;

            }
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                return;
            }

            // Letters, digits and any keys not matched above reach this point.
            _fmrInfiniteSuggestions.StartLookUpTimer();
        }

        public void SetLocation()
        {
            // The form is 10% narrower than the view and aligned to its right edge. For a view 200
            // wide, percent10 is 20, the form is 180 wide, and it starts at X+20, so it ends at
            // X+200.
            var percent10 = (int)(0.1 * _view.Width);
            Point desiredSuggestionsTopLeftOffScreen = ((Control)_view).PointToScreen(new Point(0, ((Control)_view).Height));
            _fmrInfiniteSuggestions.Width = _view.Width - percent10;
            _fmrInfiniteSuggestions.Location = new Point(desiredSuggestionsTopLeftOffScreen.X + percent10, desiredSuggestionsTopLeftOffScreen.Y);
            
        }
        // when we leave the Suggestions for another control it will hide the box.
        private void RichTextBox1_LostFocus(object sender, EventArgs e)
        {
            var newFocusedControl = ZendaRex.Helper.DebugTools.Helper.GetFocusedControl();
            //Don't count the dropdown as having lost focus as it's just for toggling
            if (newFocusedControl == _view.btnDropDown)
                return;
            // The list hides only when focus is in neither the view nor the suggestions form.
            if (!(_view.ContainsFocus || _fmrInfiniteSuggestions.ContainsFocus))
                HideLookUp();
        }

        private void BtnShowLookUp_Click(object sender, EventArgs e)
        {
            // Without a PropType, the button does nothing, and the callback is not invoked.
            if (_data.PropType == null)
                return;
            if (_data.GetUserChangesInfiniteLookUpData != null)
                _data.GetUserChangesInfiniteLookUpData.Invoke(_view, null);

            if (_view.IsLookUpVisible())
            {
                HideLookUp();
            }
            else
            {
                ShowLookUp();
                // Paging starts with isNewSearch false, and focus then moves into the list.
                StartPaging(false);
                FocusSuggestions();
            }

        }

        #region User Settings

        /// <summary>
        /// Because this field is static, every presenter shares one instance.
        /// </summary>
        internal static InfiniteLookUpUserSelection _userSelection = new InfiniteLookUpUserSelection();

        #endregion

        #region Helper methods

        internal string GetNonSelectedText()
        {
            // Removes the selected span wherever it is: for "Apple" with SelectionStart 2 and
            // SelectionLength 2, this gives "Ape".
            return _view.richTextBox1.Text.Remove(_view.richTextBox1.SelectionStart, _view.richTextBox1.SelectionLength);
        }

        #endregion
        
        private void richTextBox1_Enter(object sender, EventArgs e)
        {
            // The flag makes the next left click select all the text once; that click then clears
            // the flag.
            _isFirstClick = true;
           
        }

        private void RichTextBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                if (_isFirstClick)
                {
                    _view.richTextBox1.SelectAll();
                    _isFirstClick = false;
                }
            // Any click, with any button, hides the list.
            HideLookUp();
        }
    }

    public class InfiniteLookUpUserSelection
    {
    }
}
