/*
 * Wraps one document property value icon record, passing the node system name and value ID
 * straight through to it and turning its stored icon data into an image on read. The record comes
 * either from the factory or from other domain code through the internal constructor and property.
 */
using System.Drawing;
using MeltaRex.DataInterface.Objects;



// Doc Property Intrinsic Value Icon Display

namespace MeltaRex.Domain.PropValueIcon
{
    public class PropValueIcon
    {
        /// <summary>
        /// Every property reads through this object, so if it is null they all throw.
        /// </summary>
        private IDADocumentPropertyValueIcon _documentPropertyValueIcon;

        public PropValueIcon(BLFactory factory)
        {
            _documentPropertyValueIcon = factory.Create_Instance_IDA_Document_Property_Value_Icon();
        }

        internal PropValueIcon(IDADocumentPropertyValueIcon documentPropertyValueIcon)
        {
            _documentPropertyValueIcon = documentPropertyValueIcon;
        }

        /// <summary>
        /// Replacing the wrapped object sends all later reads and writes of every property to the
        /// new one.
        /// </summary>
        internal IDADocumentPropertyValueIcon X_Property_Value_Icon
        {
            get { return _documentPropertyValueIcon; }
            set { _documentPropertyValueIcon = value; }
        }

        public string Default_Node_System_Name
        {
            get
            {
                return _documentPropertyValueIcon.Default_Node_System_Name;
            }

            set
            {
                _documentPropertyValueIcon.Default_Node_System_Name = value;
            }
        }


        public long Value_ID
        {
            get
            {
                return _documentPropertyValueIcon.Value_ID;
            }

            set
            {
                _documentPropertyValueIcon.Value_ID = value;
            }
        }

        /// <summary>
        /// Builds a new Bitmap on every read, so callers own the image and should dispose it. A
        /// null or empty icon gives null.
        /// </summary>
        public System.Drawing.Image Value_Icon_Data
        {
            get
            {
                if (_documentPropertyValueIcon.Value_Icon_Data != null && _documentPropertyValueIcon.Value_Icon_Data.Length != 0)
                    return new Bitmap(_documentPropertyValueIcon.Value_Icon_Data);
                else
                    return null;
            }
        }


    }
}
