using System.Data.SqlClient;
using System.Collections.Generic;

using ZendaRex.Helper;
using MeltaRex.Data.MsSql.Helpers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.DataInterface;
using log4net;

namespace MeltaRex.Data.MsSql
{
    /// <summary>
    /// Carries one page of document infos together with the total count across all pages, so
    /// callers can size a pager.
    /// </summary>
    class DAPagedDocumentGroup : IDAPagedDocumentGroup
    {
        public List<IDADocumentInfo> X_Documents { get; set; }
        
        /// <summary>
        /// This explicit interface count is separate storage, so values set through the interface
        /// are not seen by the public TotalNoOfDocuments; the public setter sets it as well.
        /// </summary>
        int IDAPagedDocumentGroup.TotalNoOfDocuments { get; set; }

        public List<IDADocumentInfo> _DocumentList
        {
            get;
            set;
        }

        public System.Data.SqlTypes.SqlInt64 _TotalNoOfDocuments
        {
            get;
            set;
        }

        internal List<IDADocumentInfo> X_DocumentList
        {
            get { return this._DocumentList; }
            set { this._DocumentList = value; }
        }
        internal System.Data.SqlTypes.SqlInt64 X_TotalNoOfDocuments
        {
            get { return this._TotalNoOfDocuments; }
            set { this._TotalNoOfDocuments = value; }
        }


        public List<IDADocumentInfo> DocumentInfoList
        {
            get { return this._DocumentList;  }
            set { this._DocumentList = value; }        
        }

        public long TotalNoOfDocuments
        {
            // Reading .Value on a null SqlInt64 throws SqlNullValueException, so the total must be
            // set before it is read.
            get { return this._TotalNoOfDocuments.Value; }
            set
            {
                this._TotalNoOfDocuments = value;
                ((IDAPagedDocumentGroup)this).TotalNoOfDocuments = (int)value; // the callers read the total through IDAPagedDocumentGroup
            }
        }
    }
}
