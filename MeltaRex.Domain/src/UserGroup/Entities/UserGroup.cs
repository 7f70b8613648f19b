/*
 * Wraps an IDAUserGroup for one group, with most properties passing straight through, and holds a
 * separate list of the group's users that Read_User_Info_List fills through BLUserManager. The
 * public constructor gets the wrapped object from the session factory and starts Group_ID at the
 * Int16 invalid marker, while the internal one wraps an existing object untouched. IsValid_Read
 * and IsValid_Update check the ID, and IsValid_Insert only fills in missing text.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.InvalidValue;

using System.Runtime.Serialization;

namespace MeltaRex.Domain.UserGroup.Entities
{
    [DataContract]
    public class UserGroup
    {
        private IDAUserGroup _User_Group;
        /// <summary>
        /// Kept only here, not in the wrapped IDAUserGroup, so it is null until Read_User_Info_List
        /// or the setter fills it.
        /// </summary>
        private List<UserInfo.UserInfo> _User_Info_List;

        public UserGroup(Context.SessionBase conn)
        {
            _User_Group = conn.Factory.Create_Instance_IDA_User_Group();

            // Starts the ID at the invalid marker until a stored ID is assigned, which
            // IsValid_Read and IsValid_Update check.
            this.Group_ID = InvalidValueConsts.InvalidValueInt16;           
        }

        /// <summary>
        /// Wraps a loaded object without changing its ID or the user list.
        /// </summary>
        internal UserGroup( IDAUserGroup userGroup)
        {
            _User_Group = userGroup;
        }

        internal IDAUserGroup X_User_Group
        {
            get { return _User_Group; }
            set { _User_Group = value; }
        }

        public short Group_ID
        {
            get { return _User_Group.Group_ID; }
            set { _User_Group.Group_ID = value; }
        }

        public String Group_System_Name
        {
            get { return _User_Group.Group_System_Name; }
            set { _User_Group.Group_System_Name = value; }
        }

        public String Group_Display_Name
        {
            get
            {
                // An empty display name falls back to the system name, e.g. display "" with system
                // "admins" reads "admins"; a null display name comes back as null, since only
                // String.Empty is tested.
                if (_User_Group.Group_Display_Name == String.Empty)
                    return _User_Group.Group_System_Name;

                return _User_Group.Group_Display_Name;
            }

            set { _User_Group.Group_Display_Name = value; }
        }

        public String Group_Description
        {
            get { return _User_Group.Group_Description; }
            set { _User_Group.Group_Description = value; }
        }

        public bool Group_Active
        {
            get { return _User_Group.Group_Active; }
            set { _User_Group.Group_Active = value; }
        }

        public List<UserInfo.UserInfo> User_Info_List
        {
            get { return this._User_Info_List; }
            set { this._User_Info_List = value; }
        }

        public bool IsValid_Read
        {
            get
            {
               // The short ID widens to int for this check.
               if (InvalidValueConsts.IsValid_ID_Int32(this.Group_ID) == false) return false;

                return true;
            }
        }

        /// <summary>
        /// Has a side effect: a null display name or description becomes an empty string on the
        /// wrapped object. It never returns false.
        /// </summary>
        public bool IsValid_Insert
        {
            get
            {
                if (this.Group_Display_Name == null)
                    this.Group_Display_Name = String.Empty;
                    
                if (this.Group_Description == null)
                    this.Group_Description = String.Empty;

                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                if (InvalidValueConsts.IsValid_ID_Int32(this.Group_ID) == false) return false;

                return true;
            }
        }


        public enum IsActive_Enum : int {
            
          
              NON_ACTIVE = 0,
              ACTIVE = 1,
              ALL = 2         
        }


        /// <summary>
        /// Replaces the held user list with the users of this Group_ID, filtered by activeEnum. It
        /// returns false only when the manager returns null, and the list is then left null.
        /// </summary>
        public bool Read_User_Info_List(BLUserManager userManager, UserInfo.UserInfo.IsActive_Enum activeEnum)
        {
            _User_Info_List = userManager.Select_User_Info_List_ByGroupID(this.Group_ID, activeEnum);
            if(_User_Info_List==null)return false;
            return true;
        }
    }
}
