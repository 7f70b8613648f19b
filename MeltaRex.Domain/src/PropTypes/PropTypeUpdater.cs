/*
 * Saves changes to an existing property type and records them in the user log. Execute checks
 * IsValid_Update first, then passes the wrapped record to the IO manager. Only after a successful
 * update does it write a log entry keyed by the type ID; either failure throws before anything is
 * logged.
 */
using System;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeUpdater
    {
        #region Private Fields

        private BLDocumentManager _blDocumentManager;
        private PropType _propertyType;
        private SessionBase _session;

        #endregion Private Fields

        #region Public Constructors

        public PropTypeUpdater(SessionBase session, PropType propertyType)
        {
            _propertyType = propertyType;
            _session = session;
        }

        #endregion Public Constructors

        #region Public Methods

        public bool Execute()
        {
            // A new manager is built on each call; its IO manager performs the write.
            var manager = new BLDocumentManager(_session);

            if (_propertyType.IsValid_Update == false)
                throw new Exception("IsValid_Update");
            if (manager._IO_Manager.Update_Document_Property_Type(_propertyType.X_Property_Type) == false)
                throw new Exception("Update_Document_Property_Type");

            // Logs an UPDATE of a DOCUMENT_PROPERTY_TYPE under the display name, which falls back
            // to the system name when empty, and passes the ID again as text.
            var insert = new UserLogInserter(_session, _propertyType.Type_ID, UserLogObjectTypeEnumList.DOCUMENT_PROPERTY_TYPE, UserLogOperationTypeEnumList.UPDATE,
                                _propertyType.Type_Display_Name, _session.Current_User_ID, null, _propertyType.Type_ID.ToString());
            insert.Execute();

            return true;
        }

        #endregion Public Methods
    }
}
