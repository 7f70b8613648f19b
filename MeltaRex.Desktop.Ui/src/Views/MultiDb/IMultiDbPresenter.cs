/*
 * Presenter actions for adding, initializing and switching between database instances.
 */
namespace MeltaRex.Desktop.Ui.Views.MultiDb
{
	internal interface IMultiDbPresenter
	{
        void AddDatabase();
        void InitalizeControl();
        void SwitchDatabase(UcMultiDbInstanceView sender);
	}
}
