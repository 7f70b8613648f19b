/*
 * EFormBaseDoc subclass for filled eForm documents, with module "eForm". It records, as
 * EForm-category INT static properties, the id of the master eForm it was made from and the
 * initial id of that master's version chain. It reads each value back by parsing the property's
 * display name. GetEFormMasterId exposes the master document id to base-class callers.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocVersions;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormBases.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;

namespace MeltaRex.Domain.EForms.DataStructs
{
    public class EFormDoc : EFormBaseDoc
    {
        public const string EFORM_MASTER_INITAL_DOC_ID_SYSTEM_NAME = "eForm_Master_Initial_Doc_ID";
        public const string EFORM_MASTER_INITAL_DOC_ID_DISPLAY_NAME = "eForm Master Inital Doc ID";
        public const string EFORM_MASTER_DOC_ID_SYSTEM_NAME = "eForm_Master_Doc_ID";
        public const string EFORM_MASTER_DOC_ID_DISPLAY_NAME = "eForm Master Doc ID";
        public const string MODULE_TYPE = "eForm";
        private Doc documentInfo;
        /// <summary>
        /// The temp path argument to the base constructor is always null here.
        /// </summary>
        public EFormDoc(SessionBase session, string originalPath, string groupOwner, short userId,
            string[] ignoreList, string title, string summary, string userLoginName)
            : base(session, originalPath, null, groupOwner, userId, ignoreList, title, summary, userLoginName)
        {
            SetModuleType();
        }

        public EFormDoc(SessionBase session, Doc documentInfo)
            : base(session, documentInfo)
        {
            SetModuleType();
        }

        /// <summary>
        /// Overrides the base hook with the stored master doc id.
        /// </summary>
        public override int? GetEFormMasterId()
        {
            return GetEFormMasterDocId();
        }

        private void SetModuleType()
        {
            Module = MODULE_TYPE;
        }

        public void SetEFormMasterDocId(int masterDocId)
        {
            // The id is stored as its decimal text; for example, 57 becomes "57".
            AddPropValue(_session, masterDocId.ToString(), EFORM_MASTER_DOC_ID_SYSTEM_NAME,
                EFORM_MASTER_DOC_ID_DISPLAY_NAME, PropType.PropertyDataTypeEnum.INT,
                PropType.EnumPropertyCategory.EForm, PropType.Static_Type_Enum.STATIC, true, true);
        }

        /// <summary>
        ///     Need this becasue, if a master eForm is updated, the inital ID doesn't
        ///     change and we can search for the lastest version of a master eForm document
        ///     this way
        /// </summary>
        /// <param name="masterInitalDocId"></param>
        public void SetEFormMasterInitalDocId(int masterInitalDocId)
        {
            // The argument may be any version id: the latest version is resolved and its
            // Initial_Document_ID stored, so passing 57 from a chain started at 12 stores "12".
            BLDocumentManager bld = new BLDocumentManager(_session);
            DocVersion docVersion = bld.ReadLatestVersionByID(masterInitalDocId);
            AddPropValue(_session, docVersion.Initial_Document_ID.ToString(),
                EFORM_MASTER_INITAL_DOC_ID_SYSTEM_NAME, EFORM_MASTER_INITAL_DOC_ID_DISPLAY_NAME,
                PropType.PropertyDataTypeEnum.INT,
                PropType.EnumPropertyCategory.EForm, PropType.Static_Type_Enum.STATIC, true, true);
        }

        /// <summary>
        /// Returns null when the property is absent; int.Parse throws FormatException if the stored
        /// text is not an integer.
        /// </summary>
        public int? GetEFormMasterDocId()
        {
            PropValueAndType masterDocId =
                PropValueUtility.FindPropValueInList_ByPropTypeSystemName(PropValueAndTypesEForm,
                    EFORM_MASTER_DOC_ID_SYSTEM_NAME);
            if (masterDocId == null)
                return null;

            return int.Parse(masterDocId.Value_Display_Name);
        }

        /// <summary>
        /// Same lookup for the initial-id property, with the same null and parse behaviour.
        /// </summary>
        public int? GetEFormMasterInitalDocId()
        {
            PropValueAndType masterDocId =
                PropValueUtility.FindPropValueInList_ByPropTypeSystemName(PropValueAndTypesEForm, EFORM_MASTER_INITAL_DOC_ID_SYSTEM_NAME);
            if (masterDocId == null)
                return null;

            return int.Parse(masterDocId.Value_Display_Name);
        } 
    }
}
