/*
 * Creates a property type, or adopts an existing one with the same system name, static flag and
 * category. The lookup, the type insert, a default security entry for everyone and an optional
 * CREATE log entry run inside one transaction, which is rolled back if any of them throws. After
 * the commit, list-typed properties are filled with one value per active user or group, and the
 * type is read back from the database. GetPropType returns the constructor's object before Execute
 * and the stored type afterwards.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeInserter
    {
        /// <summary>
        /// Handed to Insert_Document_Property_Type unchanged; it defaults to null.
        /// </summary>
        private readonly short? _parentPropertyTypeId;
        private PropType _propType;
        private SessionBase _session;
        public PropTypeInserter(SessionBase session, PropType propType, short? parentPropertyTypeId = null)
        {
            _parentPropertyTypeId = parentPropertyTypeId;
            _propType = propType;
            _session = session;
        }

        public PropType GetPropType()
        {
            return _propType;
        }


        public void Execute()
        {
            BLDocumentManager docManager = new BLDocumentManager(_session);


            // The static flag becomes the enum that both system-name lookups use, the one before
            // the insert and the final read.
            PropType.Static_Type_Enum intStatic = PropType.Static_Type_Enum.STATIC;
            if (!_propType.Type_Static) intStatic = PropType.Static_Type_Enum.NON_STATIC;


            // Name and validity checks run before the transaction starts, so a rejected type
            // leaves nothing to roll back.
            if (BLDocumentManager.DoesIndexNameContainIllegalCharacters(_propType.Type_System_Name))
                throw new Exception("Index name contains illegal characters. Cannot contain (" + PropTypeConsts.IllegalPropTypeNameCharacters + ")");

            if (!_propType.IsValid_Insert) throw new Exception("IsValid_Insert");
            Transaction transaction = new Transaction(_session);
            docManager.RegisterTransaction(transaction);

            transaction.Start_Transaction();
            PropType propType = docManager.Read_Document_Property_Type_BySystemName_FromDb(_propType.Type_System_Name, intStatic, _propType.Type_Category);

            // An existing match is committed without any write and replaces _propType, so no
            // second row, security entry or log entry is created and no list values are filled.
            if (propType != null)
            {
                transaction.Commit_Transaction();
                _propType = propType;
            }
            else
            {
                try
                {
                    if (!docManager._IO_Manager.Insert_Document_Property_Type(_propType.X_Property_Type, _parentPropertyTypeId)) throw new Exception("Insert_Document_Property_Type");
                    // Default rights start from every property-type bit and drop the bits from
                    // ConvertToBit(9) and ConvertToBit(8). For USER_LIST and GROUP_LIST the
                    // ConvertToBit(8) bit is added back, so those types end up lacking only the
                    // ConvertToBit(9) bit.
                    long apiLong = SecurityAccess.Entities.SecurityAccess.Get_Max_Property_Type_Bits();
                    apiLong = apiLong - SecurityAccess.Entities.SecurityAccess.ConvertToBit(9);
                    apiLong = apiLong - SecurityAccess.Entities.SecurityAccess.ConvertToBit(8);

                    if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                        apiLong = apiLong + SecurityAccess.Entities.SecurityAccess.ConvertToBit(8);

                    BLSecurityManager loSecurityManager = new BLSecurityManager(transaction);
                    MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess access = new MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess(_session);
                    access.Bit_Access_Mask = apiLong;
                    // Bit_Is_Set_Access_Mask keeps the full bit set while Bit_Access_Mask lacks
                    // the removed bits; the entry applies to everyone, with entity id -1, on this
                    // property type's id.
                    access.Bit_Is_Set_Access_Mask = SecurityAccess.Entities.SecurityAccess.Get_Max_Property_Type_Bits();
                    access.Object_ID = _propType.Type_ID;
                    access.Object_Type = SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.PROPERTY_TYPE;
                    access.Entity_ID = -1;
                    access.Entity_Type = SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum.EVERYONE;
                    access.IsLogAction = _propType.IsLogAction;
                    loSecurityManager.Save_Security_Access(access);


                    if (_propType.IsLogAction)
                    {
                        UserLogInserter userLogInserter = new UserLogInserter(_session, _propType.Type_ID, UserLogObjectTypeEnumList.PROPERTY_TYPE, UserLogOperationTypeEnumList.CREATE, _propType.Type_Display_Name, _session.Current_User_ID, null, _propType.Type_ID.ToString());
                        userLogInserter.Execute();
                    }
                }
                catch
                {
                    // A refused insert, or a security save or log insert that throws, rolls the
                    // started transaction back.
                    transaction.RollBackTransaction();
                    throw;
                }

                // Committed before the list values are inserted. Those inserts use managers built
                // on the session, not on this transaction, so a failure there leaves the new type
                // in place.
                transaction.Commit_Transaction();

                docManager = new BLDocumentManager(_session);

                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST)
                {
                    BLDocumentManager bdm = new BLDocumentManager(_session);

                    BLUserManager userMgr = new BLUserManager(_session);
                    List<UserInfo.UserInfo> users = userMgr.Select_User_Info_List(UserInfo.UserInfo.IsActive_Enum.ACTIVE);
                    foreach (UserInfo.UserInfo user in users)
                    {
                        // Display_Name is formatted first because it becomes the value text.
                        user.Format_Display_Name();
                        PropValue propVal = bdm.InsertPropValue(_propType, user.Display_Name);
                        DocumentPropertyValueXuserInfoService documentPropertyValueXuserInfoService = new DocumentPropertyValueXuserInfoService();
                        // Each new value is linked by value id and user id to the user it was made
                        // from.
                        DocumentPropertyValueXuserInfo documentPropertyValueXuserInfo = DocumentPropertyValueXuserInfoServiceBase.CreateDocumentPropertyValueXuserInfo(propVal.Value_ID, user.User_ID);
                        documentPropertyValueXuserInfoService.Insert(documentPropertyValueXuserInfo);

                    }

                }
                else if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                {
                    BLDocumentManager bdm = new BLDocumentManager(_session);
                    BLUserManager userMgr = new BLUserManager(_session);
                    List<UserGroup.Entities.UserGroup> groups = userMgr.Select_User_Group_List(UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE);
                    foreach (UserGroup.Entities.UserGroup usrgroup in groups)
                    {
                        PropValue propVal = bdm.InsertPropValue(_propType, usrgroup.Group_Display_Name);
                        DocumentPropertyValueXuserGroupService documentPropertyValueXuserGroupService = new DocumentPropertyValueXuserGroupService();
                        // Group values take the group's display name as text and are linked by
                        // group id.
                        DocumentPropertyValueXuserGroup documentPropertyValueXuserGroup = DocumentPropertyValueXuserGroupServiceBase.CreateDocumentPropertyValueXuserGroup(propVal.Value_ID, usrgroup.Group_ID);
                        documentPropertyValueXuserGroupService.Insert(documentPropertyValueXuserGroup);


                    }

                }
                // Read back with the same name, static flag and category so the caller gets the
                // stored state.
                _propType = docManager.Read_Document_Property_Type_BySystemName_FromDb(_propType.Type_System_Name, intStatic, _propType.Type_Category);

            }

        }
    }
}
