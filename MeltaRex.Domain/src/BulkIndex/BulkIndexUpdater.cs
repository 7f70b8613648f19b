/*
 * Holds a list of document ids and a list of action options for a bulk update. When the session
 * has a UI controller, Execute asks it for a loading dialog and shows it with the count of
 * document ids and the caption "Updating..".
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Workflow.Engine;

namespace MeltaRex.Domain.BulkIndex
{
	public class BulkIndexUpdater
	{
		private readonly List<ActionOptionClass> _actionOptions;
		private readonly List<int> _docIds;
		private SessionBase _session;

		public BulkIndexUpdater(SessionBase session, List<int> docIds, List<ActionOptionClass> actionOptions)
		{
			_session = session;
			_docIds = docIds;
			_actionOptions = actionOptions;
		}


		public void Execute()
		{
		    IUiProgressBar dialog = null;

            // With no UI controller, no dialog is created and dialog stays null.
            if (_session.UiController != null)
            {
                dialog = _session.UiController?.CreateLoadingDialog();
                dialog.ShowLoadingDialog(_docIds.Count, "Updating..");
            }
		}
	}
}
