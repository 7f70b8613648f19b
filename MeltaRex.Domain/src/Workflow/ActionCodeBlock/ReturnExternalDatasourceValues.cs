/*
 * Workflow action that reads the external data source name from its ExternalDataSourceName option
 * and loads that source's definition. It requires a non-blank connection string and SQL command
 * text. It then hands the definition to ExternalDatasourceManager and returns whatever
 * GetExternalData produces, unchanged. Each missing piece (option, source, connection string or
 * command text) ends the action with null.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Managers.DataSource;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock
{
    public class ReturnExternalDatasourceValues : ActionClass
    {
        public ReturnExternalDatasourceValues()
        {
            Name = "ReturnExternalDatasourceValues";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);
            // Nothing adds to this list, so GetExternalData always receives an empty parameter
            // list from this action.
            List<PropValueAndType> parameterList = new List<PropValueAndType>();

            // The option's Value is the data source name used for the lookup; without the option
            // there is nothing to query.
            ActionOptionClass ao = ActionOptionList.Find(val => val.WorkflowActionOptionEnumData == WorkflowActionOptionEnumList.ExternalDataSourceName);
            if (ao == null)
            {
                return null;
            }

            ExternalDataSourceService serv = new ExternalDataSourceService();
            // A name with no matching source returns null from the service, which the next check
            // turns into a null result.
            var ede = serv.GetByNameWithTransaction(ao.Value);

            if (ede == null)
            {
                return null;
            }
            // Whitespace-only values count as missing, the same as null or empty.
            if (string.IsNullOrWhiteSpace(ede.UdlConnectionString)){
                return null;
            }
            if (string.IsNullOrWhiteSpace(ede.SqlCommandText)) {
                return null;
            }

            var externalDataServ = new ExternalDatasourceManager();
            var externalData = externalDataServ.GetExternalData(ede, parameterList);



            // The result is returned as an object of whatever type the manager produced; the
            // action does not serialize it.
            return externalData;
        }
    }
}
