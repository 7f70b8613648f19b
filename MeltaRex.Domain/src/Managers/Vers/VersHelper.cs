using System;
using System.ComponentModel;
using ZendaRex.Helper.Enums;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.Domain.Managers.Vers
{
    /// <summary>
    /// Holds the names, display names and tooltips of the VERS index properties, plus checks on
    /// disposal metadata. All members are static, so a setter changes the value for every caller in
    /// the process.
    /// </summary>
    public class VersHelper

    {
        #region system names and other defaults
        #region indexes
        /// <summary>
        /// Display name of the system name for the VersClassification index that makes up part of the file metadata
        /// </summary>
        public static string ClassificationIndexDisplayName
        {
            get
            {
                
                return _classificationIndexDisplayName;
            }
            set { _classificationIndexDisplayName = value; }
        }
        private static string _classificationIndexDisplayName = "Classification";



        /// <summary>
        /// The system name for the VersClassification index that makes up part of the file metadata
        /// </summary>
        public static string ClassificationIndexSystemName
        {
            get
            {
                
                return _classificationIndexSystemName;
            }
            set { _classificationIndexSystemName = value; }
        }
        /// <summary>
        /// System names must equal Type_System_Name of the property types in the database. The
        /// checks below compare them with a case-sensitive ==.
        /// </summary>
        private static string _classificationIndexSystemName = "VersClassification";


        /// <summary>
        /// Display name of the system name for the VersRDA index that makes up part of the file metadata
        /// </summary>
        public static string SentencingIndexDisplayName
        {
            get
            {
                
                return _sentencingIndexDisplayName;
            }
            set { _sentencingIndexDisplayName = value; }
        }
        /// <summary>
        /// The sentencing index is stored under the system name "VersRDA" and shown as "RDA".
        /// </summary>
        private static string _sentencingIndexDisplayName = "RDA";


        /// <summary>
        /// The system name for the VersRDA index that makes up part of the file metadata
        /// </summary>
        public static string SentencingIndexSystemName
        {
            get
            {
                
                return _sentencingIndexSystemName;
            }
            set { _sentencingIndexSystemName = value; }
        }
        private static string _sentencingIndexSystemName = "VersRDA";

        public static string SentencingIndexToolTip
        {
            get
            {
                
                return _sentencingIndexToolTip;
            }
            set { _sentencingIndexToolTip = value; }
        }
        private static string _sentencingIndexToolTip = "VERS Retention and Disposal Authorities";


        /// <summary>
        /// Display name of the system name for the VersDisposalAuthorisation index that makes up part of the file metadata
        /// </summary>
        public static string DisposalAuthorisationIndexDisplayName
        {
            get
            {
                
                return _disposalAuthorisationIndexDisplayName;
            }
            set { _disposalAuthorisationIndexDisplayName = value; }
        }
        private static string _disposalAuthorisationIndexDisplayName = "Disposal Authorisation";


        /// <summary>
        /// The system name for the VersDsp.Auth. index that makes up part of the file metadata
        /// </summary>
        public static string DisposalAuthorisationIndexSystemName
        {
            get
            {
                
                return _disposalAuthorisationIndexSystemName;
            }
            set { _disposalAuthorisationIndexSystemName = value; }
        }
        /// <summary>
        /// IsPropertyDisposalAuthorisation and the no-coverage check both look up the sub-property
        /// type by this name, so renaming it changes what they find.
        /// </summary>
        private static string _disposalAuthorisationIndexSystemName = "VersDisposalAuthorisation";

        public static string DisposalAuthorisationIndexToolTip
        {
            get
            {
                
                return _disposalAuthorisationIndexToolTip;
            }
            set { _disposalAuthorisationIndexToolTip = value; }
        }
        private static string _disposalAuthorisationIndexToolTip = "VERS M89";



        /// <summary>
        /// Display name of the system name for the VersDspStatus index that makes up part of the file metadata
        /// </summary>
        public static string DisposalStatusIndexDisplayName
        {
            get
            {
                
                return _disposalStatusIndexDisplayName;
            }
            set { _disposalStatusIndexDisplayName = value; }
        }
        private static string _disposalStatusIndexDisplayName = "Disposal Status";

        /// <summary>
        /// The system name for the VersDspStatus index that makes up part of the file metadata
        /// </summary>
        public static string DisposalStatusIndexSystemName
        {
            get
            {
                
                return _disposalStatusIndexSystemName;
            }
            set { _disposalStatusIndexSystemName = value; }
        }
        /// <summary>
        /// IsPropertyDisposalStatus matches property types by this name.
        /// </summary>
        private static string _disposalStatusIndexSystemName = "VersDisposalStatus";


        public static string DisposalStatusIndexTooltip
        {
            get
            {
                
                return _disposalStatusIndexTooltip;
            }
            set { _disposalStatusIndexTooltip = value; }
        }
        private static string _disposalStatusIndexTooltip = "VERS M92";

        /// <summary>
        /// Display name of the system name for the 'Destroy After' index that makes up part of the file metadata
        /// </summary>
        public static string DestroyAfterIndexDisplayName
        {
            get
            {
              
                return _destroyAfterIndexDisplayName;
            }
            set { _destroyAfterIndexDisplayName = value; }
        }
        private static string _destroyAfterIndexDisplayName = "Destroy After";

        /// <summary>
        /// The system name for the 'Destroy After' index that makes up part of the file metadata
        /// </summary>
        public static string DestroyAfterIndexSystemName
        {
            get
            {
                
                return _destroyAfterIndexSystemName;
            }
            set { _destroyAfterIndexSystemName = value; }
        }
        private static string _destroyAfterIndexSystemName = "VersDestroyAfter";
        
        public static string DestroyAfterIndexTooltip
        {
            get
            {
                return _destroyAfterIndexTooltip;
            }
            set { _destroyAfterIndexTooltip = value; }
        }
        private static string _destroyAfterIndexTooltip = "VERS M90";
#endregion indexes






        #endregion system names and other defaults

        #region Enum Constants
        /// <summary>
        /// Values run from 1 to 10, and each Description starts with the same number as its value.
        /// </summary>
        public enum ClassificationEnum
        {
            [Description("1. Unclassified")] Unclassified = 1,
            [Description("2. In-Confidence")] InConfidence = 2,
            [Description("3. Protected")] Protected = 3,
            [Description("4. Highly Protected")] HighlyProtected = 4,
            [Description("5. Restricted")]Restricted =5,
            [Description("6. Confidential")] Confidential=6,
            [Description("7. Secret")] Secret = 7,
            [Description("8. Top Secret")] TopSecret = 8,
            [Description("9. Cabinet in Name Only")] Cabinet_in_Name_Only = 9,
            [Description("10. Not Protected")] Not_Protected = 10
        }

        internal enum DisposalAuthorisationEnum
        {
            /// <summary>
            /// This Description is the display name that
            /// IsPropertyDisposalAuthorisationSetToNoDisposalCoverage looks up, so editing the text
            /// stops that lookup from matching.
            /// </summary>
            [Description("No Disposal Coverage")] NoDisposalCoverage = 1,
            [Description("PROS nn/nnnn – Function Description Ref. No. x.x.x")] PROSnnnnnnFunctionDescriptionRefNoxxx =2
        }
         
        internal enum SentenceEnum
        {
            [Description("No Disposal Coverage")] NoDisposalCoverage = 1,
            [Description("Permanent")] Permanent=2,
            [Description("Destroy after n years")] DestroyAfterNYears=3,
            [Description("Transfer to PROV after n years")]TransferToProvAfterNyears=4
        }

        internal enum DisposalStatusEnum
        {
            [Description("Unknown")] Unknown =1
        }

        #endregion Enum Constants
      
        #region Check Disposal Coverage Status

        /// <summary>
        /// True only when the type exists, carries the Disposal Status system name and is a
        /// sub-property. An unknown typeId gives false. Each call creates its own BLDocumentManager
        /// for the session.
        /// </summary>
        internal static bool IsPropertyDisposalStatus(SessionBase session, int typeId)
        {
            BLDocumentManager blDocMgr = new BLDocumentManager(session);
            PropType pt = blDocMgr.Read_Document_Property_Type_ByID(typeId);
              
            if (pt == null) return false;
            if (pt.Type_System_Name == DisposalStatusIndexSystemName && pt.Type_Category == PropType.EnumPropertyCategory.SubProperty) return true;
            return false;
        }

        /// <summary>
        /// Same rule as IsPropertyDisposalStatus, but matched against the Disposal Authorisation
        /// system name.
        /// </summary>
        internal static bool IsPropertyDisposalAuthorisation(SessionBase session, int typeId)
        {
            BLDocumentManager blDocMgr = new BLDocumentManager(session);
            PropType pt = blDocMgr.Read_Document_Property_Type_ByID(typeId);
            if (pt == null) return false;
            if (pt.Type_System_Name == DisposalAuthorisationIndexSystemName && pt.Type_Category == PropType.EnumPropertyCategory.SubProperty) return true;
            return false;
        }



        /// <summary>
        /// True when parentValueId has a detail record linking it to the "No Disposal Coverage"
        /// value of the Disposal Authorisation sub-property. The sub-property type must exist in
        /// the cache, since its Type_ID is read directly.
        /// </summary>
        internal static bool IsPropertyDisposalAuthorisationSetToNoDisposalCoverage(SessionBase session, int parentValueId)
        {
            // note we need to look up the subprop type (disposal authorisation) and then the value "No Disposal Coverage")
            BLDocumentManager blDocMgr = new BLDocumentManager(session);
            PropType subPropType =
                blDocMgr.Read_Document_Property_Type_BySystemName_FromCache(
                    DisposalAuthorisationIndexSystemName,
                    PropType.Static_Type_Enum.ALL,
                    PropType.EnumPropertyCategory.SubProperty);
                  
            var prop = blDocMgr.Read_Document_Property_Value_And_Type_ByDisplayName((int)subPropType.Type_ID,
                   ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(DisposalAuthorisationEnum.NoDisposalCoverage), true);
            
            // If no "No Disposal Coverage" value is defined, no property can be set to it.
            if (prop == null) return false;
            // Any detail record pairing the parent value with that value counts as set.
            DocumentPropertyTypeDetailRecord recDetRec = DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueIdPropertyValueId(parentValueId, prop.Value_ID);
            if (recDetRec != null) return true;
            
            return false;

        }



        #endregion Check Disposal Coverage Status

    }
}
