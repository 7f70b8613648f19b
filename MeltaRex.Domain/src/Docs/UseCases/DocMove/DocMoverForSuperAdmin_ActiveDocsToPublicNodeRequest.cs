/*
 * Carries the session, the optional progress bar and the date-time format into
 * DocMoverForSuperAdmin_ActiveDocsToPublicNode, which copies them into its own fields. The values
 * are fixed at construction and exposed only through read-only properties.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ProgressBar;

namespace MeltaRex.Domain.Docs.UseCases.DocMove
{
    public class DocMoverForSuperAdmin_ActiveDocsToPublicNodeRequest
    {
        private string _dateTimeFormat;
        private IUiProgressBar _progressBar;
        private SessionBase _session;

        public DocMoverForSuperAdmin_ActiveDocsToPublicNodeRequest(SessionBase session,IUiProgressBar uiProgressBarManager, string dateTime_Format)
        {
            _session = session;
            _progressBar = uiProgressBarManager;
            _dateTimeFormat = dateTime_Format;
        }
      public  SessionBase Session { get { return _session; } }
        public IUiProgressBar ProgressBar { get { return _progressBar; } }
        public string DateTimeFormat { get { return _dateTimeFormat; } }
    }
}
