/*
 * Wraps a data-layer document-version relationship object and exposes its fields as properties.
 * Every getter and setter passes straight through to that object, so no values are held here. The
 * public constructor takes a fresh object from the session's factory and marks the three document
 * IDs as unset. The internal one adopts an existing object as it is. IsValid_Insert then reports
 * whether all three IDs have been given real values.
 */
using System;

using ZendaRex.Helper;

using MeltaRex.DataInterface.Objects;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Domain.DocVersions
{
    /// <summary>
    /// Summary description for DocVersion.
    /// </summary>
    public class DocVersion : Object
    {
        //**********************************************************************
        // Data variables to build interface to
        IDADocumentVersionRelationship _Document_Version_Relationship;

        //**********************************************************************
        // Constructors
        public DocVersion(SessionBase session)
        {
            _Document_Version_Relationship = session.Factory.Create_Instance_IDA_Document_Version_Relationship();

            // All three IDs start at the -10000 sentinel, so IsValid_Insert stays false until a
            // caller sets each one. Document_Version and Document_Type keep whatever the factory
            // returns.
            Document_ID = InvalidValueConsts.InvalidValueInt64; // For 2008 Document id's
            Parent_Document_ID = InvalidValueConsts.InvalidValueInt64; // For 2008 Document id's
            Initial_Document_ID = InvalidValueConsts.InvalidValueInt64; // For 2008 Document id's
        }

        internal DocVersion(IDADocumentVersionRelationship Document_Version_Relationship)
        {
            // No sentinels are set here; the IDs are whatever the supplied object already holds.
            _Document_Version_Relationship = Document_Version_Relationship;
        }

        /// <summary>
        /// Replacing the backing object changes what every property below reads and writes.
        /// </summary>
        internal IDADocumentVersionRelationship X_Document_Version_Relationship
        {
            get { return _Document_Version_Relationship; }
            set { _Document_Version_Relationship = value; }
        }

        public int Document_ID
        {
            get { return _Document_Version_Relationship.Document_ID; }
            set { _Document_Version_Relationship.Document_ID = value; }
        }

        public Int16 Document_Version
        {
            get { return _Document_Version_Relationship.Document_Version; }
            set { _Document_Version_Relationship.Document_Version = value; }
        }

        public int Parent_Document_ID
        {
            get { return _Document_Version_Relationship.Parent_Document_ID; }
            set { _Document_Version_Relationship.Parent_Document_ID = value; }
        }

        public int Initial_Document_ID
        {
            get { return _Document_Version_Relationship.Initial_Document_ID; }
            set { _Document_Version_Relationship.Initial_Document_ID = value; }
        }

        public string Document_Type
        {
            get { return _Document_Version_Relationship.Document_Type; }
            set { _Document_Version_Relationship.Document_Type = value; }
        }

        //**********************************************************************
        // Properties
        public bool IsValid_Insert
        {
            get
            {
                // Each ID is compared against -10000. For example, Document_ID 42,
                // Parent_Document_ID 7 and Initial_Document_ID -10000 returns false at the third
                // check. Document_Version and Document_Type are not checked.
                if (false == InvalidValueConsts.IsValid_ID_Int64(this.Document_ID)) return false;
                else if (false == InvalidValueConsts.IsValid_ID_Int64(this.Parent_Document_ID)) return false;
                else if (false == InvalidValueConsts.IsValid_ID_Int64(this.Initial_Document_ID)) return false;
                else return true;
            }
        }

        public bool IsValid_Update
        {
            // Update validity is not checked; this always returns true.
            get { return true; }
        }
    }
}
