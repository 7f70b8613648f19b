/*
 * Wraps an IDADocumentGroupNodeIcon data object for a document group node. The system name and
 * node id read and write straight through to it. The icon data becomes a new Bitmap on each read,
 * or null when there is none.
 */
#region Imports

using System.Xml.Serialization;
using log4net;
using System.Drawing;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.InvalidValue;

#endregion Imports

namespace MeltaRex.Domain.DocGroupNodeIcons
{
	/// <summary>
	/// This object represents the properties and methods of a DocGroupNodeIcon.
	/// Entity which contains the icon for a doc node.
	/// </summary>
	public class DocGroupNodeIconEntity
	{
        #region Fields (1) 

        IDADocumentGroupNodeIcon _documentGroupNodeIcon;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// This constructor leaves the wrapped object unset and does not use the factory, so
        /// X_Document_Group_Node_Icon must be assigned before any other property is used.
        /// </summary>
        public DocGroupNodeIconEntity( BLFactory factory )
        {
        }

        public DocGroupNodeIconEntity(IDADocumentGroupNodeIcon documentGroupNodeIcon)
        {
            _documentGroupNodeIcon = documentGroupNodeIcon;
        }

        #endregion Constructors 

        #region Properties (4) 

        public IDADocumentGroupNodeIcon X_Document_Group_Node_Icon
        {
            get { return _documentGroupNodeIcon; }
            set { _documentGroupNodeIcon = value; }
        }

		public string Default_Node_System_Name
		{
            get { return _documentGroupNodeIcon.Default_Node_System_Name; }
            set { _documentGroupNodeIcon.Default_Node_System_Name = value; }
		}

		public long Node_ID
		{
            get { return _documentGroupNodeIcon.Node_ID; }
            set { _documentGroupNodeIcon.Node_ID = value; }
		}
		
		/// <summary>
		/// Each read builds a new Bitmap that the caller owns; null or zero-length icon data gives
		/// null.
		/// </summary>
		public System.Drawing.Image Node_Icon_Data
		{
            get
            {
                if (_documentGroupNodeIcon.Node_Icon_Data != null &&
                   _documentGroupNodeIcon.Node_Icon_Data.Length > 0)
                    return new Bitmap(_documentGroupNodeIcon.Node_Icon_Data);
                else
                    return null;
            }
		}

        #endregion Properties 
	}
}
