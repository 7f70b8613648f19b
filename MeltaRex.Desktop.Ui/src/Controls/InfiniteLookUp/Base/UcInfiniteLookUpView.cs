using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    /// <summary>
    /// A text box with a drop-down button whose list of property values is read page by page as
    /// the user types; the InfiniteLookUpPresenter does the work.
    /// </summary>
    public partial class UcInfiniteLookUpView : UserControl
    {
        private InfiniteLookUpPresenter _presenter;

        public UcInfiniteLookUpView()
            : this(new InfiniteLookUpData())
        {
        }

        public UcInfiniteLookUpView(InfiniteLookUpData data)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            _presenter = new InfiniteLookUpPresenter(this, data);
            ClickedControlsThatDontCloseThisDropdown = new List<Control> {this, richTextBox1, btnDropDown, _presenter.GetListView()};
        }

        /// <summary>
        /// Clicks on these controls leave the list open.
        /// </summary>
        internal List<Control> ClickedControlsThatDontCloseThisDropdown { get; private set; }

        public override string Text
        {
            get { return richTextBox1.Text; }
            set { _presenter.SetText(value ?? string.Empty); }
        }

        /// <summary>
        /// Hands the current data to the list again, so that its next search uses it.
        /// </summary>
        public void InitalizeControl()
        {
            HideLookUp();
            _presenter.SetData(_presenter.GetData());
        }

        public InfiniteLookUpData GetLookUpData()
        {
            return _presenter.GetData();
        }

        public void SetLookUpData(InfiniteLookUpData data)
        {
            _presenter.SetData(data);
        }

        /// <summary>
        /// Narrows the next search to the other criteria on screen, or to the relational values,
        /// that the owner has just read.
        /// </summary>
        public void UpdateUserChangesInfiniteLookUpData(List<SearchCriteria> searchCriteria, RelationalInputArgs relationalInputData = null)
        {
            var data = _presenter.GetData();
            if (searchCriteria != null)
                data._searchCriteria = searchCriteria;
            if (relationalInputData != null)
                data.RelationalInputData = relationalInputData;
            _presenter.SetData(data);
        }

        public PropValue GetSelectedPropertyValue(bool isIgnoreCase)
        {
            return _presenter.GetSelectedPropValue(isIgnoreCase);
        }

        public bool IsLookUpVisible()
        {
            return _presenter.IsLookupVisible();
        }

        public void HideLookUp()
        {
            _presenter.HideLookUp();
        }

        public bool HasFocus()
        {
            return _presenter.ContainsFocus();
        }

        public void SetFocus()
        {
            _presenter.SetFocus();
        }

        public void ClearText()
        {
            richTextBox1.Clear();
        }

        public void SetBackColour(Color color)
        {
            _presenter.SetBackColour(color);
        }
    }
}
