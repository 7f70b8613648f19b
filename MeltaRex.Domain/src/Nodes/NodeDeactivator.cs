/*
 * Marks a document-tree node inactive after optional checks, and reports problems through the
 * session's UI controller instead of throwing. Unless security is ignored, Execute refuses static
 * nodes and nodes the current user may not delete, then clears Node_Active and saves the node.
 * IsSuccessful is meaningful only after Execute has run.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Domain.Nodes
{
    public class NodeDeactivator
	{
		private readonly bool _isIgnoreSecurity;
		private readonly DocNode _node;
		private SessionBase _session;
		/// <summary>
		/// Stays false on every early return.
		/// </summary>
		private bool _isSuccessful = false;

		public NodeDeactivator(SessionBase session, DocNode node, bool isIgnoreSecurity)
		{
			_session = session;
			_node = node;
			_isIgnoreSecurity = isIgnoreSecurity;
		}

		public void Execute()
		{
			var bLSecurityManager = new BLSecurityManager(_session);
			if (!_isIgnoreSecurity)
			{
				if (_node.Node_Static)
				{
					// UiController may be null, and then a refusal shows nothing, so callers learn
					// of it only through IsSuccessful.
					_session.UiController?.ShowMessage(string.Format(
						MessageStrings.Message_Cannot_Delete_System_Folders,
						_node.Node_Display_Name));
					return;
				}
				if (
					!bLSecurityManager.User_Has_Access_To_Node(_session.Current_User_ID, _node.Node_ID,
						SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode.Delete))
				{
					_session.UiController?.ShowMessage(string.Format(MessageStrings.Message_Access_Denied_Cannot_Delete_Node,
						_node.Node_Display_Name));
					return;
				}
			}

			//inactivates the node. it doe not delete this
			_node.Node_Active = false;

			var logic = new BLDocumentManager(_session);
			string errInfo = string.Empty;
			if (!logic.Update_Document_Group_Node(_node, false, out errInfo))
			{
				_session.UiController?.ShowMessage(errInfo);
				return;
			}

			// This is set only when the update succeeds.
			_isSuccessful = true;
		}

		public bool IsSuccessful()
		{
			return _isSuccessful;
		}
	}
}
