/*
 * Lets the user pick one new property value and save it. The public constructor creates a
 * ChangePropertyPresenter from the property type id, the current value text and the doc id.
 * Loading the control fills the dropdown through that presenter, Save passes the change to it, and
 * Cancel closes the hosting form.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
{
    /// <summary>
    /// Asks for a new value of one property of one document and saves it through its presenter.
    /// </summary>
    public partial class UcChangePropertyView : UserControl
    {
        /// <summary>
        /// This stays null when only the protected constructor runs, so a subclass that uses that
        /// constructor must override both virtual methods.
        /// </summary>
        private IChangePropertyPresenter _presenter;

        protected UcChangePropertyView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        public UcChangePropertyView(int propTypeId, string propValueText, int docInfoId)
            : this()
        {
            _presenter = new ChangePropertyPresenter(this, propTypeId, propValueText, docInfoId);
        }

        protected virtual void SaveChange()
        {
            _presenter.SaveChange();
        }

        protected virtual void InitalizeDropdown()
        {
            _presenter.InitalizeDropdown();
        }

        private void UcChangePropertyView_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that no presenter work runs there.
            if (!DesignMode)
                InitalizeDropdown();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChange();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the whole containing form, so this control must be hosted on a form.
            ParentForm.Close();
        }
    }
}
