/*
 * Adds a child folder in a fixed order: it rejects the -1 parent marker, reads the parent and
 * checks the current user's Add_Items right on it, rejects an empty name, inserts a new active
 * node, then saves an icon if one was given. Call Execute before GetNewNodeId, because the id is
 * only recorded at the end of a successful Execute.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SecurityAccess.Entities;
using System;
using MeltaRex.Domain.UserInfo;

namespace MeltaRex.Domain.Nodes
{
    /// <summary>
    /// Creates a child folder under _parentNodeId with an optional icon. GetNewNodeId returns -1
    /// until an insert succeeds.
    /// </summary>
    public class NodeAdder
	{
		private readonly string _folderName;
		private readonly System.Drawing.Image _image;
		private readonly int _parentNodeId;

		private SessionBase _session;
		private int _newNodeId = -1;

		public NodeAdder(SessionBase session, string folderName, int parentNodeId, System.Drawing.Image image)
		{
			_session = session;
			_folderName = folderName;
			_parentNodeId = parentNodeId;
			_image = image;			
		}

		public int GetNewNodeId()
		{
			return _newNodeId;
		}

		public void Execute()
		{
			var bLSecurityManager = new BLSecurityManager(_session);
			var logic = new BLDocumentManager(_session);
			// This check runs before the parent is read, so no lookup is made for the -1 marker.
			if (_parentNodeId == -1)
				throw new Exception(MessageStrings.Message_AddFolder_NoParentFolderSelected);
			DocNode parentNode = logic.Read_Document_Group_Node_ByID(_parentNodeId);


			// Rights are checked against the Node_ID read back from the parent node.
			if (!bLSecurityManager.User_Has_Access_To_Node(_session.Current_User_ID, parentNode.Node_ID, SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskNode.Add_Items))				
 				throw new Exception(string.Format(MessageStrings.Message_Access_Denied_Cannot_Add_To_Node, parentNode.Node_Display_Name));

			string nodeName = _folderName;
			// Only an exactly empty name is rejected; a null or whitespace name passes.
			if (nodeName == string.Empty)
				throw new Exception(MessageStrings.Message_SaveFolder_NoFolderName);

			bool _result;


			DocNode newNode = new DocNode(_session);
			{
				var withBlock = newNode;
				// Every folder added here gets this same system name; only the display name comes
				// from the caller.
				withBlock.Node_System_Name = "Custom Folder";
				withBlock.Node_Display_Name = nodeName;
				withBlock.Node_Active = true;

				UserInfo.UserInfo senderUserInfo = _session.Current_Login_User;
				withBlock.User_ID_Creator = senderUserInfo.User_ID;
			}

			// newNode.Node_ID is used below to save the icon even when _result is false.
			_result = logic.Insert_Child_Document_Group_Node(newNode, _parentNodeId);

			if (_image != null)
			{
				// A non-null Tag is sent as text with a null image; otherwise the image is sent
				// with an empty string.
				if (_image.Tag != null)
					logic.Save_Document_Group_Node_Icon_FromStream(newNode.Node_ID, null, _image.Tag.ToString(),
						ConstsToRefactor.Default_Buffer_Size);
				else
					logic.Save_Document_Group_Node_Icon_FromStream(newNode.Node_ID, _image, string.Empty,
						ConstsToRefactor.Default_Buffer_Size);
			}

			// A failed insert leaves the id at -1, even when an icon was saved above.
			if (_result)
				_newNodeId = newNode.Node_ID;
		}
	}
}
