/*
 * Declares an internal class holding only an empty parameterless constructor, with no other
 * members.
 */
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Desktop.Ui.Context;


namespace MeltaRex.Desktop.Ui.Views.Notifications.Messages
{
    internal class MessagePresenterTest
    {
        public MessagePresenterTest()
        {
        }
    }
    

}
