using MeltaRex.Desktop.Ui.Views.ChangeProperty;

namespace MeltaRex.Desktop.Ui.Templates.PdfMerge
{
    /// <summary>
    /// The change-property form driven by the PDF merge presenter, which sets a choice value.
    /// </summary>
    public class UcPdfMergeView : UcChangePropertyView
    {
        private readonly IPdfMergePresenter _presenter;

        public UcPdfMergeView(int propTypeId, string propValueText, int docInfoId)
        {
            _presenter = new PdfMergePresenter(this, propTypeId, propValueText, docInfoId);
        }

        protected override void SaveChange()
        {
            _presenter.SaveChange();
        }

        protected override void InitalizeDropdown()
        {
            _presenter.InitalizeDropdown();
        }
    }
}
