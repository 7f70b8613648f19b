/*
 * Workflow action that turns the name/value pairs posted to a workflow endpoint into equality
 * search criteria and runs a document search. It returns a JSON string with one entry per found
 * document, holding the document's cloud link, id, type, summary, archive date and status. The
 * first posted pair is renamed before conversion, so its value is always searched under the
 * "Package Number" property. A trigger that is not a WorkflowEndPoint leaves the parameter list
 * empty, so the search gets no criteria. Output is a PhoenixResults whose Documents list holds
 * PhoenixDocument entries.
 */
using System.Collections.Generic;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.List;
using Newtonsoft.Json;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.ConsoleDisplay;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock
{
    public class PhoenixReturnDocHyperlinks : ActionClass
    {
        public PhoenixReturnDocHyperlinks()
        {
            Name = "PhoenixReturnDocHyperlinks";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);
            // Stays empty unless the trigger is an endpoint, and is passed on to every link maker
            // below.
            string accessToken = "";
            
            List<PropValueAndType> parameterList = new List<PropValueAndType>();

            if (trigger is WorkflowEndPoint)
            {
                var endPointWorkflow = (WorkflowEndPoint) trigger;

                // values refers to the same object the trigger holds, so the rename below is also
                // visible on the trigger's _jsonValues afterwards.
                ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValues values = endPointWorkflow._jsonValues;

                accessToken = endPointWorkflow._jsonValues.AccessToken;
                // Overwrites whatever name the caller sent for the first pair; an empty Values
                // list makes this index throw ArgumentOutOfRangeException.
                values.Values[0].Name = "Package Number";

                parameterList = PropValueUtility.ConvertArgsToUserDefinedPropValues(trigger._session, values);
            }
 
            // Each converted parameter becomes one criterion using the "=" operator, in the order
            // the pairs were posted.
            List<SearchCriteria.SearchCriteria> searchCriterias = new ZendaRexList<SearchCriteria.SearchCriteria>();
            foreach (var keyValue in parameterList)
                searchCriterias.Add(new SearchCriteria.SearchCriteria(trigger._session, keyValue, "="));

            var docManager = new BLDocumentManager(trigger._session);
            PagedDocGroup.PagedDocGroup result = docManager.SelectDocsBySearchCriterias(searchCriterias, true, false);

            PhoenixResults phoenixResults = new PhoenixResults();
            foreach (Doc doc in result.Documents)
            {
                // A separate link maker is built for each document, and each one gets the access
                // token from the request.
                var meltaRexCloudDocLinkMaker = new IoCloudDocLinkMaker(trigger._session, doc, "", "", false, true, accessToken);
                meltaRexCloudDocLinkMaker.Execute();

                var phxDoc = new PhoenixDocument();
                // GetUrl is read only after Execute has run on the same link maker.
                phxDoc.Url = meltaRexCloudDocLinkMaker.GetUrl();
                phxDoc.DocumentID = doc.Document_ID.ToString();
                // Document Type and Status are resolved through the document's user-defined
                // display names rather than read from fixed fields.
                phxDoc.DocumentType = doc.GetUserDefinedDisplayNameBySystemName("Document Type");
                phxDoc.DocumentSummary = doc.Document_Summary;
                // The archive date is written as text in the helper's default ISO 8601 format, so
                // the JSON carries a string, not a date object.
                phxDoc.DateArchived = doc.Date_Archived.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Default_DateTime_Format_ISO8601);
                phxDoc.Status = doc.GetUserDefinedDisplayNameBySystemName("Status");
                phoenixResults.Documents.Add(phxDoc);
            }

            // Newtonsoft serializes the public field DocumentID as well as the properties, so
            // every PhoenixDocument member appears in the output.
            return JsonConvert.SerializeObject(phoenixResults);
        }
    }

    /// <summary>
    /// Response shape for one document; every member is a string so the JSON needs no type
    /// conversion on the receiving side.
    /// </summary>
    public class PhoenixDocument
    {
        public string DocumentID;
        public string DateArchived { get; set; }

        public string Url { get; set; }

        public string DocumentType { get; set; }

        public string DocumentSummary { get; set; }

        public string Status { get; set; }
    }

    public class PhoenixResults
    {
        /// <summary>
        /// Initialized at construction so the action can Add without a null check; when no
        /// documents match, this serializes as an empty array.
        /// </summary>
        public List<PhoenixDocument> Documents = new ZendaRexList<PhoenixDocument>();
    }
}
