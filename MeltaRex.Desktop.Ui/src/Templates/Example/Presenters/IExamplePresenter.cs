/*
 * Presenter contract with a single action, DeleteExample.
 */
namespace MeltaRex.Desktop.Ui.Templates.Example.Presenters
{
	public interface IExamplePresenter
	{
		void DeleteExample(); 
	}
}
