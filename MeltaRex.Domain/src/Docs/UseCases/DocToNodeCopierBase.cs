/*
 * Holds the settings shared by the document-to-node copy use cases, set once in the constructor,
 * with the error text starting empty. Its Execute has an empty body and is not virtual, so
 * DocToNodeCopier's own Execute hides it. Calling Execute through a DocToNodeCopierBase reference
 * does nothing.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SelectedReference;
using System.Collections.Generic;

namespace MeltaRex.Domain.Docs.UseCases
{
    public abstract class DocToNodeCopierBase
    {

        protected readonly List<KeyValuePair<short, short>> _displayFileNames;
        /// <summary>
        /// Protected and writable so that a derived class can pass it as an out argument.
        /// </summary>
        protected string _errorMessage;
        protected bool _isCopyAllVersions;
        protected bool _isCopyDocData;
        protected int _nodeId;
        protected bool _replaceSecurity;
        protected SelectedReferenceBase _selectedReferenceBase;
        protected SessionBase _session;
        protected readonly short _userId;


        public DocToNodeCopierBase(SessionBase session,
            SelectedReferenceBase reference, int nodeID,
            bool replaceSecurity, bool isCopyAllVersions,
            bool isCopyDocData, short userId, List<KeyValuePair<short, short>> displayFileNames)
        {
            _selectedReferenceBase = reference;
            _displayFileNames = displayFileNames;
            _errorMessage = "";
            _userId = userId;
            _isCopyDocData = isCopyDocData;
            _isCopyAllVersions = isCopyAllVersions;
            _replaceSecurity = replaceSecurity;
   _nodeId = nodeID;
            _session = session;
        }

        public void Execute()
        {


            
        }




    }
}
