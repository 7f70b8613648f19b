/*
 * Renames a document-tree node and can also replace its icon. It throws when no node is given or,
 * with session security enabled, when the user lacks Edit access. Execute saves the new name, then
 * saves any icon whatever that save returned, and returns only the save's result.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Exceptions;

namespace MeltaRex.Domain.Nodes
{
    public class NodeUpdater
	{
        private readonly DocNode _currentNode;
		private readonly string _folderName;
		private readonly System.Drawing.Image _image;
		private SessionBase _session;

		public NodeUpdater(SessionBase session, string folderName, DocNode currentNode, System.Drawing.Image image)
		{
			_session = session;
			_folderName = folderName;
			_currentNode = currentNode;
			_image = image;
		}

		public bool Execute()
		{
			//EditFolder
			if (_currentNode == null)
				throw new System.Exception(MessageStrings.Message_EditFolder_NoFolderSelected);

			var bLSecurityManager = new BLSecurityManager(_session);
			if (_session.IsSecurityEnabled
				&& !bLSecurityManager.User_Has_Access_To_Node(_session.Current_User_ID,
				_currentNode.Node_ID,
				SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode.Edit))
				throw new System.Exception(string.Format(MessageStrings.Message_Access_Denied_Cannot_Edit_Node, _currentNode.Node_Display_Name));

			// This is the caller's own object, so the caller's node carries the new name even when
			// the save fails.
			DocNode node = _currentNode;
			node.Node_Display_Name = _folderName;

			var logic = new BLDocumentManager(_session);
			string error = string.Empty;
			bool isSuccessfull = logic.Update_Document_Group_Node(node, false, out error);

			if (_image != null)
			{
				// When the image has a Tag, the Tag's text is passed in place of the image.
				// Otherwise the image itself is passed with an empty string.
				if (_image.Tag != null)
					logic.Save_Document_Group_Node_Icon_FromStream(node.Node_ID, null, _image.Tag.ToString(),
						ConstsToRefactor.Default_Buffer_Size);
				else
					logic.Save_Document_Group_Node_Icon_FromStream(node.Node_ID, _image, string.Empty,
						ConstsToRefactor.Default_Buffer_Size);
			}

			if (isSuccessfull)
				return true;
			return false;
		}
	}
}
