/*
 * Removes a property type together with the detail records of its sub-property types. It checks
 * the id, then reads the type first so its display name is still available for the log entry
 * written at the end. It deletes detail records for each sub-property type found by
 * PropTypesGetter, then for the type itself, then deletes the type row, and finally records a
 * DELETE user log entry.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeDeleter
    {
        private SessionBase _session;
        private short _typeId;

        public PropTypeDeleter(SessionBase session, short typeID)
        {
            _typeId = typeID;
            _session = session;
        }


        public void Execute()
        {
            BLDocumentManager docManager = new BLDocumentManager(_session);
            // An invalid id throws before anything is read or deleted.
            if (!InvalidValue.InvalidValueConsts.IsValid_ID_Int32(_typeId)) throw new Exception("IsValid_ID_Int32");
            PropType type = docManager.Read_Document_Property_Type_ByID(_typeId);
            PropTypesGetter getter = new PropTypesGetter(_session, MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.SubProperty, true, _typeId, null);
            getter.GetPropTypes();

            MeltaRex.NetTiers.Services.DocumentPropertyTypeDetailRecordService service = new MeltaRex.NetTiers.Services.DocumentPropertyTypeDetailRecordService();

            foreach (PropType subPropType in getter.GetPropTypes())
            {
                service.DeleteByTypeIdWithTransaction(subPropType.Type_ID);
            }

            // The type's own detail records go only after all sub-property records are gone, and
            // the type row is deleted after both.
            service.DeleteByTypeIdWithTransaction(_typeId);

            docManager._IO_Manager.Delete_Document_Property_Type_ByID(_typeId);

            UserLogInserter userLogInserter = new UserLogInserter(_session, _typeId, UserLogObjectTypeEnumList.PROPERTY_TYPE, UserLogOperationTypeEnumList.DELETE, type.Type_Display_Name, _session.Current_User_ID, null, _typeId.ToString());
            userLogInserter.Execute();
        }
    }
}
