/*
 * EFormBaseDoc subclass that tags a generated report with module "eForm Report" and stamps it with
 * two EForm-category INT properties: the id of the eForm version it was produced from, and the
 * initial id of that eForm's version chain. The inserter and updater call both setters before
 * storing a report. The saver later finds existing reports by searching on the linked property.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormBases.DataStructs;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.EFormReports.DataStructs
{
    /// <summary>
    /// EFormReportDoc is an eForm based doc that has extra propvalues, specifically : eForm_Doc_ID and eForm_Inital_Doc_ID
    /// </summary>
    public class EFormReportDoc : EFormBaseDoc
    {
        public EFormReportDoc(SessionBase session, string originalPath, string tempPath, string groupOwner,
            short userId, string[] ignoreList, string title, string summary, string userLoginName)
            : base(session, originalPath, tempPath, groupOwner, userId, ignoreList, title, summary, userLoginName)
        {
            // Keeps the session so the setters below can pass it to AddPropValue and
            // BLDocumentManager.
            _session = session;
            Module = MODULE_TYPE;
        }

        public EFormReportDoc(SessionBase conn, Doc documentInfo)
            : base(conn, documentInfo)
        {
            SetModuleType();
        }

        /// <summary>
        /// The type of the module
        /// </summary>
        public static string MODULE_TYPE = "eForm Report";

        private void SetModuleType()
        {
            Module = MODULE_TYPE;
        }

        /// <summary>
        /// The saver searches on this exact system name string, so the two must stay identical.
        /// </summary>
        public const string LINKED_TO_SYSTEM_NAME = "eForm_Inital_Doc_ID";
        public const string LINKED_TO_DISPLAY_NAME = "eForm Inital Doc ID";
        public const string GENERATED_BY_SYSTEM_NAME = "eForm_Doc_ID";
        public const string GENERATED_BY_DISPLAY_NAME = "eForm Doc ID";
        
        public void SetGeneratedPropValue(int value)
        {
            AddPropValue(_session, value.ToString(), GENERATED_BY_SYSTEM_NAME,
                GENERATED_BY_DISPLAY_NAME, PropType.PropertyDataTypeEnum.INT,
                PropType.EnumPropertyCategory.EForm, PropType.Static_Type_Enum.STATIC, true, true);
        }

        /// <summary>
        /// Resolves the latest version of the given document and stores that version's
        /// Initial_Document_ID, so every version of one eForm yields the same value; for example,
        /// any id in a chain started at 12 stores "12".
        /// </summary>
        public void SetLinkedPropValue(int value)
        {
            BLDocumentManager bld = new BLDocumentManager(_session);
            MeltaRex.Domain.DocVersions.DocVersion docVersionInfo = bld.ReadLatestVersionByID(value);


            AddPropValue(_session, docVersionInfo.Initial_Document_ID.ToString(), LINKED_TO_SYSTEM_NAME,
                LINKED_TO_DISPLAY_NAME, PropType.PropertyDataTypeEnum.INT,
                PropType.EnumPropertyCategory.EForm, PropType.Static_Type_Enum.STATIC, true, true);
        }

        public void RemoveIndexTypesNotNeeded()
        {
        }
    }
}
