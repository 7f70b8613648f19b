/*
 * Recognises and finds eForm master documents by their DocumentInfo "Module" property holding
 * "eForm Master". IsEFormMaster checks a document that is already loaded.
 * GetEFormMasterDocSearchCriteria turns the same rule into a by-value search criterion.
 * GetEFormMasters runs that criterion through the document manager and returns one page of
 * matching documents.
 */
using System;
using System.Collections.Generic;

using ZendaRex.Helper.List;

using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.Cache;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Domain.EFormMasters.Helpers
{
    public class EFormMasterHelper
    {
        public static bool IsEFormMaster(Doc docInfo)
        {
            // All three conditions must hold. A Module value of "eForm" does not match, because
            // the display value is compared for equality.
            var found = docInfo.PropValueAndTypes.Find(val =>
                val.Property_Type_System_Name == "Module" &&
                val.Value_Display_Name == MeltaRex.Domain.EFormMasters.DataStructs.EFormMasterDoc.MODULE_TYPE
                && val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo);
            
            return found != null;
        }

        public static SearchCriteria.SearchCriteria GetEFormMasterDocSearchCriteria(SessionBase session)
        {
            // Module EForms
            PropType propTyp = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(
                PropType.EnumPropertyCategory.DocumentInfo ,
                "Module");
            // Without a Module property type in the cache no criterion can be built, so callers
            // get null.
            if (propTyp == null) return null;

            var result = new SearchCriteria.SearchCriteria(
                session,
                propTyp,
                ValueSearchByTypeEnum.ByValue);

            result.Value = EFormMasters.DataStructs.EFormMasterDoc.MODULE_TYPE;

            return result;
        }

        public static List<Doc> GetEFormMasters(SessionBase session)
        {

            BLDocumentManager dManager = new BLDocumentManager(session);

            // The search runs without security groups, as user 1 with group owner 0, and excludes
            // no nodes.
            bool BLUseSecurityGroups = false;
            Int32 BLCurrentUserId = 1;
            Int32 BLGroupOwnerId = 0;
            
            var criteria = GetEFormMasterDocSearchCriteria (session);
            // A missing Module property type yields an empty list rather than null.
            if (criteria == null) return new List<Doc>();

            List<SearchCriteria.SearchCriteria> searchList = new List<SearchCriteria.SearchCriteria>(){ criteria }; 
            
            ZendaRexList<int> excludeNodes = new ZendaRexList<int>();

            // Only the row window 0 to 200 of active documents is requested, so the list returned
            // holds that single page.
            PagedDocGroup.PagedDocGroup dispPage = 
                dManager.SelectPagedDocumentGroupBySearchCriterias(
                    searchList
                    , BLUseSecurityGroups
                    , BLCurrentUserId
                    , BLGroupOwnerId
                    , false
                    , false
                    , session.SqlFullTextInstalled
                    , excludeNodes
                                            
                    , rowNumberStart: 0
                    , rowNumberEnd: 200
                    , isactivedocs: true);
              return dispPage.Documents;
        }
    }
}
