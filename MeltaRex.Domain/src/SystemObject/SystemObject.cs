/*
 * Wraps an IDASystemObject, either one made by the BLFactory or one passed in, and every property
 * reads and writes straight through to it. The public constructor starts both IDs at the invalid
 * markers, so IsValid_Read stays false until real IDs are assigned. The internal constructor keeps
 * the wrapped values as they are.
 */
using System;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Domain.SystemObject
{
    public class SystemObject
    {
        private IDASystemObject _System_Object;

        public SystemObject(BLFactory factory)
        {
            // Must come before the two assignments below, since the ID setters write straight into
            // this wrapped object.
            _System_Object = factory.Create_Instance_IDA_System_Object();

            this.Object_ID = InvalidValueConsts.InvalidValueInt64;
            this.Object_Type_ID = InvalidValueConsts.InvalidValueInt32;       

        }

        /// <summary>
        /// Wraps an existing object as is, with no IDs reset, so values already loaded are kept.
        /// </summary>
        internal SystemObject(IDASystemObject systemObject)
        {
            _System_Object = systemObject;

        }

        /// <summary>
        /// Swapping the wrapped object changes what every property reads and writes, since none of
        /// them keep their own copy.
        /// </summary>
        internal IDASystemObject X_System_Object
        {
            get { return _System_Object; }
            set { _System_Object = value; }
        }

        public Int64 Object_ID
        {
            get { return _System_Object.Object_ID; }
            set { _System_Object.Object_ID = value; }
        }

        public int Object_Type_ID
        {
            get { return _System_Object.Object_Type_ID; }
            set { _System_Object.Object_Type_ID = value; }
        }

        public String Object_System_Name
        {
            get { return _System_Object.Object_System_Name; }
            set { _System_Object.Object_System_Name = value; }
        }

        public String Object_Display_Name
        {
            get { return _System_Object.Object_Display_Name; }
            set { _System_Object.Object_Display_Name = value; }
        }

        public String Object_Description
        {
            get { return _System_Object.Object_Description; }
            set { _System_Object.Object_Description = value; }
        }

        public String Object_Operation
        {
            get { return _System_Object.Object_Operation; }
            set { _System_Object.Object_Operation = value; }
        }

        public System.Guid Object_GUID
        {
            get { return _System_Object.Object_GUID; }
            set { _System_Object.Object_GUID = value; }
        }


        /// <summary>
        /// True only when both the object ID and the type ID pass the InvalidValueConsts checks;
        /// the names, description, operation and GUID are not checked.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (InvalidValueConsts.IsValid_ID_Int64(this.Object_ID) == false) return false;
                if (InvalidValueConsts.IsValid_ID_Int32(this.Object_Type_ID) == false) return false;

                return true;
            }
        }


    }//End of Class
}//End of NameSpace
