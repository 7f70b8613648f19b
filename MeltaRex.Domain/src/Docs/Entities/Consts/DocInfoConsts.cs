/*
 * Fixed system names and display names for built-in document-info properties. System names use
 * underscores and display names use spaces. DocInfoPropTypes keys its settings by the system name.
 */
namespace MeltaRex.Domain.Docs.Entities.Consts
{

    public class DocInfoConsts
    {
        public const string DOCUMENT_ID_TYPE_SYSTEM_NAME = "Document_ID";

        public const string DOCUMENT_ID_TYPE_DISPLAY_NAME = "Document ID";

        public const string UPLOADED_ON_EFORMDOCID_TYPE_SYSTEM_NAME = "Uploaded_on_eForm_Doc_ID";

        /// <summary>
        /// The display name ends with a space, so any comparison against it must include that
        /// trailing space.
        /// </summary>
        public const string UPLOADED_ON_EFORMDOCID_TYPE_DISPLAY_NAME = "Uploaded on eForm Doc ID ";

        public const string DOCUMENT_SUMMARY_TYPE_SYSTEM_NAME = "Document_Summary";

        /// <summary>
        /// Summary and title have system names only; no display-name constant is given for either.
        /// </summary>
        public const string DOCUMENT_TITLE_TYPE_SYSTEM_NAME = "Document_Title";

        public const string INDEXES_MODIFIED_BY_USER_TYPE_SYSTEM_NAME = "Indexes_Modified_by_User";

        public const string INDEXES_MODIFIED_BY_USER_TYPE_DISPLAY_NAME = "Indexes Modified by User";


        public const string INDEXES_MODIFIED_DATE_TYPE_SYSTEM_NAME = "Indexes_Modified_Date";

        public const string INDEXES_MODIFIED_DATE_TYPE_DISPLAY_NAME = "Indexes Modified Date";
    }
}
