/*
 * Saves a document's property values for one category of property types by passing the document
 * and the category filter to a new BLDocumentManager built on the stored session. The constructor
 * only captures its inputs, and Execute does all the work.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.Docs.UseCases
{
    public class DocPropsValuesSaver
    {
        private BLDocumentManager _blDocumentManager;
        private List<KeyValuePair<short, short>> _displayNameTypeList;
        private Doc _docInfo;
        private bool _documentWasMovedFromIndexQueue;
        private string _errorMessage;
        private bool _moveIfInIndexQueue;
        private SessionBase _session;
        private bool _updateDocumentActive;
        private PropType.EnumPropertyCategory _propCategoryFilter;

        public DocPropsValuesSaver(SessionBase session, Doc docInfo, PropType.EnumPropertyCategory propCategoryFilter)
        {
            _session = session;
            _docInfo = docInfo;
            _propCategoryFilter = propCategoryFilter;
        }

        /// <summary>
        /// A fresh BLDocumentManager is built on each call, so Execute can be run more than once
        /// with the same session, document and filter.
        /// </summary>
        public void Execute()
        {
            var blDocumentManager = new BLDocumentManager(_session);

            blDocumentManager.SavePropValuesToDoc(_docInfo, _propCategoryFilter, null);
        }
    }
}
