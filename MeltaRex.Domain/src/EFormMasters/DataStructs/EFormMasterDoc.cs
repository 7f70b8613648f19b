/*
 * Represents an eForm master document by building on EFormBaseDoc and tagging it with the module
 * value "eForm Master". The tag is applied both when a new document is assembled from paths and
 * owner details and when an existing Doc is wrapped. EFormMasterHelper matches on the same
 * MODULE_TYPE value to recognise and search for masters.
 */
using System;

using MeltaRex.Domain.EFormBases.DataStructs;

using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.EFormMasters.DataStructs
{
    public class EFormMasterDoc: EFormBaseDoc
    {
        public static string MODULE_TYPE = "eForm Master";        

        public const string EFORM_MASTER_MASTER_SYSTEM_NAME = "eForm_Master_Name";
        public const string EFORM_MASTER_MASTER_DISPLAY_NAME = "eForm Master Name";

        public EFormMasterDoc( 
                     SessionBase session, 
                     string originalPath,
                     string tempPath,
                     string groupOwner,
                     Int16 userId,
                     string[] ignoreList, 
                     string title, 
                     string summary,
                     string userLoginName)
            : base (session, originalPath, tempPath, groupOwner, userId, ignoreList, title, summary, userLoginName)
        {
            this.Module = MODULE_TYPE;
        }

        public EFormMasterDoc(SessionBase conn, Doc documentInfo) :base(conn, documentInfo) 
        {
            SetModuleType();
        }

        private void SetModuleType()
        {
            this.Module = MODULE_TYPE;
        }

        /// <summary>
        /// A master is its own master, so its own Document_ID is returned.
        /// </summary>
        public override int? GetEFormMasterId()
        {
            return this.Document_ID;
        }
    }
}
