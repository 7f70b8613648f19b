/*
 * Workflow action that runs a document search built from endpoint-posted name/value pairs and
 * returns a JSON string pairing each found document's id with its cloud link. JsonValues and
 * JsonValue serve both as the request shape held by WorkflowEndPoint._jsonValues and as this
 * action's response shape. PhoenixReturnDocHyperlinks reuses them for its input. Unlike that
 * action, no pair is renamed here, so each posted name must already match a user-defined property.
 * A non-endpoint trigger searches with an empty criteria list and an empty access token.
 */
using System.Collections.Generic;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using Newtonsoft.Json;
using MeltaRex.Domain.ConsoleDisplay;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock
{
    public class ReturnMeltaRexCloudDocHyperlinksFromSearchConditions : ActionClass
    {
        public ReturnMeltaRexCloudDocHyperlinksFromSearchConditions()
        {
            Name = "ReturnMeltaRexCloudDocHyperlinksFromSearchConditions";
        }
        /// <summary>
        /// The field initializers keep AccessToken and Values non-null when a payload omits them,
        /// because Newtonsoft leaves initialized fields in place for absent members.
        /// </summary>
        public class JsonValues {
            public string AccessToken = string.Empty;
            public List<JsonValue> Values = new List<JsonValue>();
        }

        public class JsonValue
        {
            public string Name;
            public string Value;
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);
            string accessToken ="";
            
            List<PropValueAndType> parameterList = new List<PropValueAndType>();

            if (trigger is WorkflowEndPoint)
            {
                var endPointWorkflow = (WorkflowEndPoint) trigger;

                JsonValues values = endPointWorkflow._jsonValues;

                accessToken = endPointWorkflow._jsonValues.AccessToken;

                // Converts the posted pairs into typed property values for the session; each
                // result becomes one "=" criterion below.
                parameterList = PropValueUtility.ConvertArgsToUserDefinedPropValues(trigger._session, values);
            }
 
            List<SearchCriteria.SearchCriteria> searchCriterias = new ZendaRexList<SearchCriteria.SearchCriteria>();
            foreach (var keyValue in parameterList)
                searchCriterias.Add(new SearchCriteria.SearchCriteria(trigger._session, keyValue, "="));

            var docManager = new BLDocumentManager(trigger._session);
            PagedDocGroup.PagedDocGroup result = docManager.SelectDocsBySearchCriterias(searchCriterias, true, false);

            // AccessToken is never set on the response, so the returned JSON always carries it as
            // an empty string.
            JsonValues returnValues = new JsonValues();
            foreach (Doc doc in result.Documents) {
                var meltaRexCloudDocLinkMaker = new IoCloudDocLinkMaker(trigger._session, doc, "", "", false, true, accessToken);
                meltaRexCloudDocLinkMaker.Execute();

                JsonValue docId = new JsonValue();
                // The name encodes the document id, for example Document_ID 42 gives "DocId:42",
                // and the value holds that document's URL.
                docId.Name = $"DocId:{doc.Document_ID}";
                docId.Value = meltaRexCloudDocLinkMaker.GetUrl();
                returnValues.Values.Add(docId);
            }

            // One JsonValue per found document; no matches yields a JSON object with an empty
            // Values array.
            return JsonConvert.SerializeObject(returnValues);
        }
    }
}
