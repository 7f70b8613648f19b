/*
 * Presenter contract for CSV auto-complete declaring only DeleteExample.
 */
namespace MeltaRex.Desktop.Ui.Views.CsvAutoComplete
{
	public interface ICsvAutoCompletePresenter
	{
		void DeleteExample(); 
	}
}
