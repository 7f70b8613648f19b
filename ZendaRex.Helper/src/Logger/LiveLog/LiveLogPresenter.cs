/*
 * Presenter that only stores the live log view it is given.
 */
namespace ZendaRex.Helper.Logger.LiveLog
{
    class LiveLogPresenter
    {
        private readonly LiveLogView _liveLogView;

        public LiveLogPresenter(LiveLogView liveLogView)
        {
            _liveLogView = liveLogView;
        }
    }
}
