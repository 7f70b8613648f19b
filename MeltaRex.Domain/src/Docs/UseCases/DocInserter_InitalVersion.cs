/*
 * Adds a file from disk as the initial version of a document by passing its settings to a single
 * BLDocumentManager.InsertDocumentFromDiskWithTransaction call. Either constructor fills every
 * setting, and Execute only forwards them and turns the result into a bool.
 */
using MeltaRex.DataInterface;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using System.Collections.Generic;

namespace MeltaRex.Domain.Docs.UseCases
{ 
    /// <summary>
    /// Inserts a file from disk as the initial version of a new document.
    /// </summary>
    public class DocInserter_InitalVersion
    {
        private int _bufferSize;
        private readonly List<KeyValuePair<short, short>> _displayNameTypeList;
        private Doc _docInfo;
        private bool _isUseTransaction;
        private int _nodeId;
        private string _originalFileName;
        private string _path;
        private bool _prefixWithLegacyId;
        /// <summary>
        /// The short constructor leaves this null, so that form inserts with no progress reporting.
        /// </summary>
        private IUserControlStatus _progressBar;
        private SessionBase _session;
        private bool _updateFileMetadata;

        /// <summary>
        /// Convenience form: the document is named from the path, owned by "Public", and placed in
        /// node 19, the same id used as the public node in the mover class.
        /// </summary>
        public DocInserter_InitalVersion(SessionBase session, string path,
            List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            _displayNameTypeList = display_Name_Type_List;
            _session = session;
            // The Doc gets the path as both of its first two string arguments, plus the session's
            // current user id and login name.
            Doc docInfo = new Doc(session, (path), path, "Public", _session.Current_User_ID,null, null, null, _session.Current_User_Login_Name);
            _docInfo = docInfo;
            _path = path;
            _nodeId = ConstsToRefactor.PublicDocumentsNodeId;
            _bufferSize = 0;
            _updateFileMetadata = true;
            _prefixWithLegacyId = false;
            _originalFileName = null;
            // The short form's defaults are: file metadata updated, no legacy-id prefix, no
            // original file name, and the insert running in its own transaction.
            _isUseTransaction = true;
        }

        /// <summary>
        /// nodeID comes before bufferSize here. DocToNodeCopier calls this with bufferSize 0 and a
        /// null progress bar.
        /// </summary>
        public DocInserter_InitalVersion(SessionBase session, string path, Doc docInfo, int nodeID, int bufferSize,
            string originalFileName, IUserControlStatus progressBar, bool updateFileMetadata, bool prefixWithLegacyId, bool isUseTransaction,  List<KeyValuePair<short, short>> display_Name_Type_List)
        {
            _displayNameTypeList = display_Name_Type_List;
            _session = session;
            _isUseTransaction = isUseTransaction;
            _prefixWithLegacyId = prefixWithLegacyId;
            _updateFileMetadata = updateFileMetadata;
            _progressBar = progressBar;
            _originalFileName = originalFileName;
            _bufferSize = bufferSize;
            _nodeId = nodeID;
            _docInfo = docInfo;
            _path = path;
        }

        /// <summary>
        /// Returns false when the insert reports failure; the error message is discarded.
        /// </summary>
        public bool Execute()
        {
            BLDocumentManager bManager = new BLDocumentManager(_session);
            string errorMsg = "";



            // Apart from EnumVersionToAdd.Inital, the positional false, false and null arguments
            // are fixed for every call. Only the stored fields vary. A true result from the insert
            // gives true, and any other result gives false.
            if (!bManager.InsertDocumentFromDiskWithTransaction(_docInfo, _path, _nodeId, _bufferSize,
                false, out errorMsg, false, BLDocumentManager.EnumVersionToAdd.Inital, null, _progressBar,
                _updateFileMetadata, prefixWithLEgacyIdToFileName: _prefixWithLegacyId,
                original_file_name: _originalFileName, isUseTransaction: _isUseTransaction, DisplayNameTypeList: _displayNameTypeList))
                 return false; else return true;
        }
    }
}
