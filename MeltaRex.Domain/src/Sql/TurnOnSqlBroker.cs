/*
 * Runs the SQL script at a configured path against the given session through an asynchronous
 * script runner, first substituting the session's database name for the "-DATABASE_NAME-"
 * placeholder.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.UiViews;

namespace MeltaRex.Domain.Sql
{
    public class TurnOnSqlBroker
    {
        private SessionBase _dbConn;
        private IUiController _messgageController = null;

        /// <summary>
        /// Chains to the two-argument constructor, so the broker gets no UI controller.
        /// </summary>
        public TurnOnSqlBroker(SessionBase conn) : this(conn, null)
        {
        }

        public TurnOnSqlBroker(SessionBase conn, IUiController messgageController)
        {
            _messgageController = messgageController;
            _dbConn = conn;
        }

        public void Execute()
        {
            // The key must match the placeholder text in the script exactly for the database name
            // to be substituted.
            var replacements = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("-DATABASE_NAME-", _dbConn.DbConnSettings.Database)
            };
            var runner = new SqlScriptRunner(new SqlScripRunnerInteractor_Async());
            runner.Execute(new SqlScriptRunnerRequest(_dbConn, ConstsToRefactor.TurnOnBrokerScriptPath, replacements, null));
        }
    }
}
