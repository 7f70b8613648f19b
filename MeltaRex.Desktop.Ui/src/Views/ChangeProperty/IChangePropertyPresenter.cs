/*
 * Presenter contract for changing a property: save change, initialize dropdown.
 */
namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
{
	internal interface IChangePropertyPresenter
	{
		void SaveChange();
		void InitalizeDropdown();
	}
}
