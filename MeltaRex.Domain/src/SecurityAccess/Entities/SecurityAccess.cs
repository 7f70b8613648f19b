/*
 * Wraps one IDASecurityAccess record: a permission entry tying an object (ID and type) to an
 * entity (ID and type) with two 64-bit masks. It also defines the enums for object kinds and for
 * the bit positions used in those masks. Every property reads or writes the wrapped record
 * directly, and the enum properties cast to and from byte. Members of the EnumBitAccessMask* enums
 * are bit positions, not mask values. Each Get_Max_*_Bits helper sums 2^position over all members
 * of one such enum to produce the full mask for that object kind.
 */
#region

using System;
using System.ComponentModel;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;

#endregion

namespace MeltaRex.Domain.SecurityAccess.Entities
{
    public class SecurityAccess
    {
        #region Enums

        /// <summary>
        /// Values run 0 to 6 and are stored as a byte in the record's Object_Type.
        /// </summary>
        public enum Object_Type_Enum
        {
            NODE,
            DOCUMENT,
            SEARCH,
            PROPERTY_TYPE,
            PROPERTY_VALUE,
            WORKFLOW,
            MENU_ITEM
        }

        /// <summary>
        /// Unlike Object_Type_Enum, these are powers of two so they can be OR-ed together;
        /// NODE|DOCUMENT is 3. The numbers differ from Object_Type_Enum (DOCUMENT is 1 there and 2
        /// here), so the two cannot be cast into each other.
        /// </summary>
        [Flags]
        public enum Object_Type_Bit_Enum
        {
            NODE = 1,
            DOCUMENT = 2,
            SEARCH = 4,
            INDEX = 8,
            PROPERTY_TYPE = 16
        }

        /// <summary>
        /// Positions 0 to 5 and 7, with 6 unused, so Get_Max_Node_Bits returns 1+2+4+8+16+32+128 =
        /// 191.
        /// </summary>
        public enum EnumBitAccessMaskNode
        {
            [Description("View")] View = 0,
            [Description("Open")] Open = 1,
            [Description("Edit")] Edit = 2,
            [Description("Move")] Move = 3,
            [Description("Delete")] Delete = 4,
            [Description("Add documents/folders to folder")] Add_Items = 5,
            [Description("Change permissions")] Change_Permissions = 7
        }

        /// <summary>
        /// Positions 0 to 4 and 7 give a full mask of 1+2+4+8+16+128 = 159.
        /// </summary>
        public enum EnumBitAccessMaskDocument
        {
            [Description("View")] View = 0,
            [Description("Open")] Open = 1,
            [Description("Edit")] Edit = 2,
            [Description("Move")] Move = 3,
            [Description("Delete")] Delete = 4,
            [Description("Change permissions")] Change_Permissions = 7
        }

        /// <summary>
        /// Positions 0, 1, 2, 4 and 7 give a full mask of 1+2+4+16+128 = 151.
        /// </summary>
        public enum EnumBitAccessMaskWorkflow
        {
            [Description("View")]
            View = 0,

            [StringValue("Run")]
            Run = 1,

            [Description("Edit")]
            Edit = 2,

            [Description("Delete")]
            Delete = 4,

            [Description("Change permissions")]
            Change_Permissions = 7
        }

        /// <summary>
        /// Positions go up to 10, so the full mask is 2047.
        /// </summary>
        public enum EnumBitAccessMaskPropertyType
        {
            [Description("View")] View = 0,

            [Description("Add property values")] AddIndexValue = 1,

            [Description("Edit")]
            Edit = 2,

            [Description("Move")]
            Move = 3,

            [Description("Delete")] Delete = 4,

            [Description("Change property values")] ChangeIndexValue = 5,

            [Description("Delete property values")] DeleteIndexValue = 6,

            [Description("Change permissions")] Change_Permissions = 7,

            [Description("Locked")] Locked = 8,

            [Description("Required")] Required = 9,

            [Description("Allow downgrading property rank")]
            AllowDowngradingPropertyRank = 10
        }

        /// <summary>
        /// Positions 0, 2, 7 and 8 give a full mask of 1+4+128+256 = 389.
        /// </summary>
        public enum EnumBitAccessMaskPropertyValue
        {
            [Description("View documents with property")]
            ViewDocumentsWithProperty = 0,

            [Description("Edit documents with property")]
            EditDocumentsWithProperty = 2,

            [Description("Change permissions")]
            ChangePermissions = 7,

            [Description("Change property rank")]
            ChangeIndexGrade = 8
        }

        /// <summary>
        /// Stored as a byte: OWNER is 0, USER 1, GROUP 2, EVERYONE 3.
        /// </summary>
        public enum Entity_Type_Enum
        {
            OWNER,
            USER,
            GROUP,
            EVERYONE
        }

        /// <summary>
        /// NOT_SET is 0, YES 1 and NO 2.
        /// </summary>
        public enum Permission_Type_Enum
        {
            NOT_SET,
            YES,
            NO
        }

        #endregion

        public bool IsLogAction = true;
        private IDASecurityAccess _Security_Access;

        /// <summary>
        /// Gets a fresh record from the session's factory and puts the invalid markers into
        /// Object_ID and Entity_ID, so the caller must set both before the IsValid checks can pass.
        /// </summary>
        public SecurityAccess(SessionBase conn)
        {
            _Security_Access = conn.Factory.Create_Instance_IDA_Security_Access();
            Object_ID = InvalidValueConsts.InvalidValueInt64;
            Entity_ID = InvalidValueConsts.InvalidValueInt32;
        }

        /// <summary>
        /// Wraps an existing record as-is; unlike the public constructor, it does not reset the
        /// IDs.
        /// </summary>
        internal SecurityAccess(IDASecurityAccess securityAccess)
        {
            _Security_Access = securityAccess;
        }

        /// <summary>
        /// Replacing the record changes what every property below reads and writes.
        /// </summary>
        internal IDASecurityAccess X_Security_Access
        {
            get { return _Security_Access; }
            set { _Security_Access = value; }
        }

        public Int32 Object_ID
        {
            get { return _Security_Access.Object_ID; }
            set { _Security_Access.Object_ID = value; }
        }

        public Object_Type_Enum Object_Type
        {
            // A cast from byte is not range-checked, so a stored byte outside 0 to 6 yields an
            // enum value with no name instead of an error.
            get { return (Object_Type_Enum) _Security_Access.Object_Type; }
            set { _Security_Access.Object_Type = (byte) value; }
        }

        public Int32 Entity_ID
        {
            get { return _Security_Access.Entity_ID; }
            set { _Security_Access.Entity_ID = value; }
        }

        public Entity_Type_Enum Entity_Type
        {
            get { return (Entity_Type_Enum) _Security_Access.Entity_Type; }
            set { _Security_Access.Entity_Type = (byte) value; }
        }

        public Int64 Bit_Access_Mask
        {
            get { return _Security_Access.Bit_Access_Mask; }
            set { _Security_Access.Bit_Access_Mask = value; }
        }

        public Int64 Bit_Is_Set_Access_Mask
        {
            get { return _Security_Access.Bit_Is_Set_Access_Mask; }
            set { _Security_Access.Bit_Is_Set_Access_Mask = value; }
        }

        /// <summary>
        /// Both masks are checked with the same ID validity test as the two IDs. IsValid_Insert
        /// applies exactly the same four checks.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Object_ID))
                    return false;
                if (!InvalidValueConsts.IsValid_ID_Int64(Entity_ID))
                    return false;
                if (!InvalidValueConsts.IsValid_ID_Int64(Bit_Access_Mask))
                    return false;
                return InvalidValueConsts.IsValid_ID_Int64(Bit_Is_Set_Access_Mask);
            }
        }

        public bool IsValid_Insert
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Object_ID))
                    return false;
                if (!InvalidValueConsts.IsValid_ID_Int64(Entity_ID))
                    return false;
                if (!InvalidValueConsts.IsValid_ID_Int64(Bit_Access_Mask))
                    return false;
                return InvalidValueConsts.IsValid_ID_Int64(Bit_Is_Set_Access_Mask);
            }
        }

        /// <summary>
        /// Deletion needs only the object and entity IDs; the masks are not checked.
        /// </summary>
        public bool IsValid_Delete
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Object_ID))
                    return false;
                return InvalidValueConsts.IsValid_ID_Int64(Entity_ID);
            }
        }

        /// <summary>
        /// Goes through the enum's member names, parses each back to its position, and adds
        /// 2^position. For documents this gives 159. Math.Pow returns a double, which stays exact
        /// for these small powers of two.
        /// </summary>
        public static Int64 Get_Max_Document_Bits()
        {
            var enum_document_access_mask = ZendaRex.Helper.Enums.Helper.Convert_Enum_To_String_Array(
                typeof(EnumBitAccessMaskDocument));

            Int64 n_max_access = 0;

            foreach (var str in enum_document_access_mask)
            {
                var mask = (EnumBitAccessMaskDocument) Enum.Parse(typeof(EnumBitAccessMaskDocument), str);
                var new_enum_value = Convert.ToInt64(Math.Pow(2, (int) mask));
                n_max_access += new_enum_value;
            }

            return n_max_access;
        }

        /// <summary>
        /// The same summing over the workflow positions gives 151.
        /// </summary>
        public static Int64 GetMaxWorkflowBits()
        {
            var enum_workflow_access_mask = ZendaRex.Helper.Enums.Helper.Convert_Enum_To_String_Array(
                typeof(EnumBitAccessMaskWorkflow));

            Int64 n_max_access = 0;

            foreach (var str in enum_workflow_access_mask)
            {
                var mask = (EnumBitAccessMaskWorkflow)Enum.Parse(typeof(EnumBitAccessMaskWorkflow), str);
                var new_enum_value = Convert.ToInt64(Math.Pow(2, (int)mask));
                n_max_access += new_enum_value;
            }

            return n_max_access;
        }

        /// <summary>
        /// The same summing over the node positions gives 191.
        /// </summary>
        public static Int64 Get_Max_Node_Bits()
        {
            var enum_node_access_mask = ZendaRex.Helper.Enums.Helper.Convert_Enum_To_String_Array(
                typeof(EnumBitAccessMaskNode));

            Int64 n_max_access = 0;

            foreach (var str in enum_node_access_mask)
            {
                var mask = (EnumBitAccessMaskNode) Enum.Parse(typeof(EnumBitAccessMaskNode), str);
                var new_enum_value = Convert.ToInt64(Math.Pow(2, (int) mask));
                n_max_access += new_enum_value;
            }

            return n_max_access;
        }

        /// <summary>
        /// The same summing over positions 0 to 10 gives 2047.
        /// </summary>
        public static Int64 Get_Max_Property_Type_Bits()
        {
            var enum_value_mask = ZendaRex.Helper.Enums.Helper.Convert_Enum_To_String_Array(
                typeof(EnumBitAccessMaskPropertyType));

            Int64 n_max_access = 0;

            foreach (var str in enum_value_mask)
            {
                var mask = (EnumBitAccessMaskPropertyType) Enum.Parse(typeof(EnumBitAccessMaskPropertyType), str);
                var new_enum_value = Convert.ToInt64(Math.Pow(2, (int) mask));
                n_max_access += new_enum_value;
            }

            return n_max_access;
        }

        /// <summary>
        /// The same summing over positions 0, 2, 7 and 8 gives 389.
        /// </summary>
        public static Int64 Get_Max_Property_Value_Bits()
        {
            var enum_value_mask = ZendaRex.Helper.Enums.Helper.Convert_Enum_To_String_Array(
                typeof(EnumBitAccessMaskPropertyValue));

            Int64 n_max_access = 0;

            foreach (var str in enum_value_mask)
            {
                var mask = (EnumBitAccessMaskPropertyValue) Enum.Parse(typeof(EnumBitAccessMaskPropertyValue), str);
                var new_enum_value = Convert.ToInt64(Math.Pow(2, (int) mask));
                n_max_access += new_enum_value;
            }

            return n_max_access;
        }

        /// <summary>
        /// Turns a bit position into its mask value, e.g. 7 gives 128. Positions of 63 or more
        /// exceed Int64 and make Convert.ToInt64 throw OverflowException.
        /// </summary>
        public static Int64 ConvertToBit(int i)
        {
            return Convert.ToInt64(Math.Pow(2, i));
        }
    }
}
