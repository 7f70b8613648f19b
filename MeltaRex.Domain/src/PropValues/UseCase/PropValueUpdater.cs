/*
 * Saves one changed property value through the document manager's IO layer. When the session has
 * index-value logging on, it also records a Replace entry in the user log. The session constructor
 * enables that logging; the transaction constructor leaves the session unset, so updates made
 * through it are never logged.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValueUpdater
    {
        private readonly PropValue _propertyValue;
        private readonly BLDocumentManager _blDocumentManager;
        private readonly SessionBase _conn;

        public PropValueUpdater(SessionBase session, PropValue propertyValue)
        {
            _propertyValue = propertyValue;
            _conn = session;
            _blDocumentManager = new BLDocumentManager(session);
        }

        public PropValueUpdater(Transaction trans, PropValue propertyValue)
        {
            _propertyValue = propertyValue;
            _blDocumentManager = new BLDocumentManager(trans);
        }


        public bool Execute()
        {
            // An entity that fails its own update check is left unsaved and reported as false
            // rather than thrown.
            if(!_propertyValue.IsValid_Update)
                return false;

            if(!_blDocumentManager._IO_Manager.Update_Document_Property_Value(_propertyValue.X_Property_Value))
                throw new Exception("Update_Document_Property_Value");

            if (_conn != null && _conn.IsIndexValueLoggingOn)
            {
                //Log the event
                var logger = new UserLogInserter(_conn, _propertyValue.Value_ID,
                    UserLogObjectTypeEnumList.Property_Value,
                    UserLogOperationTypeEnumList.Replace, _propertyValue.Value_Display_Name,
                    _conn.Current_User_ID, _propertyValue.Value_ID.ToString(), _propertyValue.Value_ID.ToString());
                // The value ID string is passed as both the old and the new entry of the log
                // record.
                logger.Execute();
            }
            return true;
        }
    }
}
