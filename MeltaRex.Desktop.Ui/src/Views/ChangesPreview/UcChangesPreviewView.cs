/*
 * Shows a document through the embedded previewer and passes Accept or Cancel on to a
 * ChangesPreviewPresenter.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Views.ChangesPreview
{
    /// <summary>
    /// Shows a document as it will be after a change, with Accept and Cancel.
    /// </summary>
    public partial class UcChangesPreviewView : UserControl
    {
        /// <summary>
        /// Not set by the constructor: the owner must assign it before either button is clicked, or
        /// the handlers will fail.
        /// </summary>
        internal ChangesPreviewPresenter Presenter;

        public UcChangesPreviewView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal void ShowPreview(Doc doc)
        {
            // Passes this control along with the doc to the previewer's presenter.
            ucPreviewerView.GetPresenter().ShowPreview(this, doc);
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            Presenter.Accept();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Presenter.Cancel();
        }
    }
}
