/*
 * Presenter contract with one action, deleting a message.
 */
namespace MeltaRex.Desktop.Ui.Views.Notifications.Messages
{
	public interface IMessagePresenter
	{
		void DeleteMessage(); 
	}
}
