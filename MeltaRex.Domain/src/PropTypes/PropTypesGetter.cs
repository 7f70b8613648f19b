/*
 * Returns property types filtered by access bit, static status, category, detail-type inclusion
 * and parent type, taken from the session's SQL data cache. It can then reorder them by the user's
 * ordering preference for the requested category. The constructor captures every filter once. Each
 * GetPropTypes call asks the cache again and sorts the returned list in place, but only when a
 * profile was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.UserProfile;
using MeltaRex.DataInterface;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypesGetter
    {
        #region Private Fields

        private readonly SessionBase _session;
        private Cache.ISqlDataCache _cache;
        private PropType.EnumPropertyCategory? _category;
        private SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? _checkBit;
        private String[] _emailfilterList;
        private String[] _filefilterList;
        private bool _inculdePropertyDetailTypes;
        private short? _parentTypeIdToFilterBy;
        private UserProfile.UserProfile _profileForSorting;
        private List<PropType> _propTypes;
        private PropType.Static_Type_Enum? _staticType;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// PropTypesGetter constructor.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="checkBit">Bit value to check.</param>
        /// <param name="staticType">Static Status</param>
        /// <param name="filefilterList"></param>
        /// <param name="emailfilterList"></param>
        /// <param name="category"></param>
        /// <param name="inculdePropertyDetailTypes"></param>
        /// <param name="parentTypeIdToFilterBy"></param>
        /// <param name="profileForSorting">Used for sorting.</param>
        public PropTypesGetter(SessionBase session,
                        SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType? checkBit,
                        PropType.Static_Type_Enum? staticType,
                        String[] filefilterList,
                        String[] emailfilterList,
                        PropType.EnumPropertyCategory? category,
                        bool inculdePropertyDetailTypes,
                        short? parentTypeIdToFilterBy,
                        UserProfile.UserProfile profileForSorting)
        {
            _session = session;
            // The cache is taken from the session once, at construction, and reused by every later
            // GetPropTypes call.
            _cache = session.DbConnSettings.SqlDataCache;
            _profileForSorting = profileForSorting;
            _parentTypeIdToFilterBy = parentTypeIdToFilterBy;
            _inculdePropertyDetailTypes = inculdePropertyDetailTypes;
            _category = category;
            _emailfilterList = emailfilterList;
            _filefilterList = filefilterList;
            _staticType = staticType;
            _checkBit = checkBit;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Gets the Property Types.
        /// </summary>
        /// <returns></returns>
        public List<PropType> GetPropTypes()
        {
            var result = new List<PropType>();
            var manager = new BLDocumentManager(_session);

            // The cache applies all the filtering; this class adds only the ordering step.
            result = _cache.GetFilteredPropTypes(_checkBit, 
                                                 _staticType, 
                                                 _category, 
                                                 null, 
                                                 _inculdePropertyDetailTypes,
                                                 _parentTypeIdToFilterBy);

            // Without a profile, the list keeps the order the cache returned.
            if (_profileForSorting != null)
                DoTypeSort(result, _category, _profileForSorting);

            return result;
        }

        /// <summary>
        /// Does type sorting.
        /// </summary>
        /// <param name="lstDocumentPropertyType"></param>
        /// <param name="category"></param>
        /// <param name="profile"></param>
        private void DoTypeSort(List<PropType> lstDocumentPropertyType,
                                PropType.EnumPropertyCategory? category,
                                UserProfile.UserProfile profile)
        {
            // Preferences are stored per category, so a request across all categories (null) is
            // never reordered.
            if (category == null)
                return;

            // UserDefined and Workflow return unchanged. EForm, Dicom and ALL also end unsorted,
            // because no case below matches them and sort stays NoSort.
            if (category == PropType.EnumPropertyCategory.UserDefined ||
                category == PropType.EnumPropertyCategory.Workflow)
                return;

            //default to no sort
            var sort = PropertySort.NoSort;
            // Each setting is converted to text and parsed into PropertySort by name or number. If
            // parsing fails, TryParse writes default(PropertySort) into sort.
            switch(category)
            {
                case PropType.EnumPropertyCategory.DocumentInfo :
                    Enum.TryParse(profile.UserProfileSettings.OrderingDocumentInfoProperties.ToString(), out sort);
                    break;
                case PropType.EnumPropertyCategory.FileMetaData:
                    Enum.TryParse(profile.UserProfileSettings.OrderingFileMetaDataProperties.ToString(), out sort);
                    break;
                case PropType.EnumPropertyCategory.EmailMetaData:
                    Enum.TryParse(profile.UserProfileSettings.OrderingEmailMetaDataProperties.ToString(), out sort);
                    break;
                case PropType.EnumPropertyCategory.FormStormMetaData:
                    Enum.TryParse(profile.UserProfileSettings.OrderingFormStormMetaDataProperties.ToString(), out sort);
                    break;
                case PropType.EnumPropertyCategory.ExternalMetaData:
                    Enum.TryParse(profile.UserProfileSettings.OrderingExternalMetaDataProperties.ToString(), out sort);
                    break;
                case PropType.EnumPropertyCategory.SubProperty:
                    Enum.TryParse(profile.UserProfileSettings.OrderingSubPropertyProperties.ToString(), out sort);
                    break;
            }

            // Only Alphabetical reorders the list, comparing display names with culture-sensitive
            // CompareTo, so 'beta', 'Alpha' becomes 'Alpha', 'beta'. List.Sort is not stable, so
            // names that compare equal may swap.
            if (sort == PropertySort.Alphabetical)
            {
                lstDocumentPropertyType.Sort((first, second) => first.Type_Display_Name.CompareTo(second.Type_Display_Name)); 
            }
        }
        #endregion Public Methods
    }
}
