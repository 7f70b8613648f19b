/*
 * Presenter contract for PDF merge: saving a change, initializing its dropdown.
 */
namespace MeltaRex.Desktop.Ui.Templates.PdfMerge
{
	internal interface IPdfMergePresenter
	{
		void SaveChange();
		void InitalizeDropdown();
	}
}
