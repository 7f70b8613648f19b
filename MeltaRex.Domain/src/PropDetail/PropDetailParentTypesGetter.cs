/*
 * Fetches the parent property types of document property details visible to the session's current
 * user, optionally filtered by an access bit mask, and wraps each raw data-interface item in a
 * PropType.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Managers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.PropDetail
{
    public class PropDetailParentTypesGetter
    {


        BLDocumentManager _blDocumentManager;
        private SessionBase _session;

        public PropDetailParentTypesGetter(SessionBase conn)
        {
            _session = conn;
            _blDocumentManager = new BLDocumentManager(conn);
        }

        /// <summary>
        /// A null checkBit passes a null mask, which leaves the filter off. Required maps to bits
        /// 9, 2 and 0 together (512 + 4 + 1 = 517). Any other value maps to the single bit at its
        /// enum position; for example, position 3 gives 8.
        /// </summary>
        public List<PropType> GetAll_Document_Property_Detail_Parent_Type_List(SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? checkBit)
        {
            System.Nullable<long> bitInt = null;

            if (checkBit != null)
            {
                if (checkBit == MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required)
                    bitInt = Convert.ToInt64(Math.Pow(2, 9))
                        + Convert.ToInt64(Math.Pow(2, 2))
                        + Convert.ToInt64(Math.Pow(2, 0));
                else
                    bitInt = Convert.ToInt64(Math.Pow(2, (int)checkBit));
            }
            List<IDADocumentPropertyType> _list =
                _blDocumentManager._IO_Manager.Select_Document_Property_Detail_Parent_Type_List(
                    (int)_session.Current_User_ID, bitInt);

            // A null result from the IO layer is returned as null rather than as an empty list, so
            // callers must handle both cases.
            if (_list == null)
                return null;
            else
            {
                List<PropType> retList = new List<PropType>();
                foreach (IDADocumentPropertyType _docPropType in _list)
                    retList.Add(new PropType(_docPropType));
                return retList;
            }

        }
    }
}
