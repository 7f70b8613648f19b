/*
 * Runs a SQL script stored as a resource against a session's database through a use case that
 * passes its request to an injected interactor. SqlScriptRunnerRequest carries the session, the
 * resource location, an optional list of text replacements and an optional UI controller. Both
 * interactors load the script, apply the replacements and run it as one command with no timeout on
 * a new connection. They poll every 100 ms so a cancel on the progress dialog can stop the
 * command, then close the dialog and the connection. They differ in error handling:
 * SqlScriptRunnerInteractor rethrows when there is no UI controller, while
 * SqlScripRunnerInteractor_Async shows the message if it can and otherwise returns quietly.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.ProgressBar;
using MeltaRex.Desktop.Resources;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;

namespace MeltaRex.Domain.Sql
{
    public class SqlState
    {
    }

    /// <summary>
    /// USE CASE: SqlScriptRunner
    /// This class is like a command, it can be come and go as it pleases and it is not concerned who the client is
    /// </summary>
    public class SqlScriptRunner : IUseCase
    {
        /// <summary>
        /// The caller supplies the interactor, and Execute passes each request through unchanged,
        /// so that choice decides how errors end.
        /// </summary>
        IInteractor _interactor;

        public SqlScriptRunner(IInteractor interactor)
        {
            _interactor = interactor;
        }

        public void Execute(IRequest request)
        {
            _interactor.Execute(request);
        }
    }

    /// <summary>
    /// This class is the request, the data the interactor needs to execute, also the way that output (data) reaches the interactor.
    /// We can use input channels such as Gateways, ExtraPort etc... theses can be injected in via the constructor
    /// </summary>
    public class SqlScriptRunnerRequest : IRequest
    {
        MeltaRex.Domain.Context.SessionBase _conn;
        List<KeyValuePair<string, string>> _replaceList;
        string _resourceLocation;

        /// <summary>
        /// This form leaves UiController null, which means no dialog, no cancel and no message
        /// display.
        /// </summary>
        public SqlScriptRunnerRequest(MeltaRex.Domain.Context.SessionBase conn, string resourceLocation,
             List<KeyValuePair<string, string>> replaceList)
            : this(conn, resourceLocation, replaceList, null)
        {
            
        }

        public SqlScriptRunnerRequest(MeltaRex.Domain.Context.SessionBase conn, string resourceLocation, 
             List<KeyValuePair<string, string>> replaceList, UiViews.IUiController uiController)
        {
            UiController = uiController;
            _conn = conn;
            _resourceLocation = resourceLocation;
            _replaceList = replaceList;
        }

        public MeltaRex.Domain.Context.SessionBase Conn
        {
            get { return _conn; }
        }
        public string ResourceLocation
        {
            get { return _resourceLocation; }
        }

        /// <summary>
        /// Pairs are applied in list order. The list may be null.
        /// </summary>
        public List<KeyValuePair<string, string>> ReplaceList
        {
            get { return _replaceList; }
        }

        public UiViews.IUiController UiController { get; set; }
    }

    public class SqlScriptRunnerInteractor : IInteractor
    {

        /// <summary>
        /// Both fields are overwritten at the start of each Execute call.
        /// </summary>
        SqlScriptRunnerRequest _runnerRequest = null;
        SqlConnection _sqlConnection = null;
      
        public void Execute(IRequest request)
        {
            _runnerRequest = (SqlScriptRunnerRequest)request;
            _sqlConnection = CreateSqlConnection(_runnerRequest);
            // The UI controller is optional. With no controller there is no dialog and no cancel,
            // and an error reaches the caller instead of a message.
            IUiProgressBar progressDialog = _runnerRequest.UiController?.CreateLoadingDialog();
            
            try
            {
                StringBuilder strSql = BuildScript(_runnerRequest);
                // The built script is sent as a single command text without being split.
                SqlCommand command = new SqlCommand(strSql.ToString(), _sqlConnection);
                progressDialog?.ShowLoadingDialog(null, "Running script..");
                command.CommandTimeout = 0; // no timeout

                _sqlConnection.Open();

                IAsyncResult result = null;

                // BeginExecuteNonQuery runs the command asynchronously while the loop checks
                // IsCompleted every 100 ms. Once the dialog reports cancelled, Cancel is called
                // again on each pass until the command completes.
                result = command.BeginExecuteNonQuery();
                while (!result.IsCompleted)
                {
                    if (progressDialog != null && progressDialog.Cancelled())
                        command.Cancel();
                    Thread.Sleep(100);
                }

                // EndExecuteNonQuery rethrows any error the command raised, so both failures and
                // cancellation reach the catch below.
                command.EndExecuteNonQuery(result);
            }
            catch (Exception exc)
            {
                if (_runnerRequest.UiController == null)
                    throw;
                _runnerRequest.UiController.ShowMessage(exc.Message);
            }
            finally
            {
                progressDialog?.Close();
                // The connection is closed only if it is not already closed, which also covers the
                // case where Open threw.
                if (_sqlConnection.State != System.Data.ConnectionState.Closed)
                    _sqlConnection.Close();
            }
        }

        private static SqlConnection CreateSqlConnection(SqlScriptRunnerRequest runnerRequest)
        {
            return new SqlConnection(runnerRequest.Conn.FormattedConnectionString);
        }
        private static StringBuilder BuildScript(SqlScriptRunnerRequest runnerRequest)
        {

            StringBuilder strSql = new StringBuilder();
            // ResourceGetter supplies the script text for the location, and the replacements then
            // edit it in place.
            strSql.Append(ResourceGetter.GetSqlCreateDatabaseResource(runnerRequest.ResourceLocation));

            if (runnerRequest.ReplaceList != null)
            {
                foreach (var pair in runnerRequest.ReplaceList)
                {
                    // StringBuilder.Replace changes every occurrence, and later pairs act on the
                    // result of earlier ones. For example, ("A","B") followed by ("B","C") turns
                    // every "A" into "C".
                    strSql.Replace(pair.Key, pair.Value);
                }
            }

            return strSql;
        }
    }

    /// <summary>
    /// This class has the responsibility to execute transaction-less sql scripts such as ALTERS, CREATES.
    /// </summary>
    public class SqlScripRunnerInteractor_Async : IInteractor
    {

        SqlScriptRunnerRequest _runnerRequest = null;
        SqlConnection _sqlConnection = null;
        
        public void Execute(IRequest request)
        {
            _runnerRequest = (SqlScriptRunnerRequest)request;
            _sqlConnection = CreateSqlConnection(_runnerRequest);
            IUiProgressBar progressDialog = _runnerRequest.UiController?.CreateLoadingDialog();
            
            try
            {
                StringBuilder strSql = BuildScript(_runnerRequest);
                SqlCommand command = new SqlCommand(strSql.ToString(), _sqlConnection);
                progressDialog?.ShowLoadingDialog(null, "Running script..");
                command.CommandTimeout = 0; // no timeout

                _sqlConnection.Open();
                var result = command.BeginExecuteNonQuery();
                while (!result.IsCompleted)
                {
                    if (progressDialog != null && progressDialog.Cancelled())
                        command.Cancel();
                    Thread.Sleep(100);
                }

                command.EndExecuteNonQuery(result);
            }
            catch (Exception exc)
            {
                // With no UI controller the exception is dropped and Execute returns normally.
                _runnerRequest.UiController?.ShowMessage(exc.Message);
            }
            finally
            {
                progressDialog?.Close();
                if (_sqlConnection.State != System.Data.ConnectionState.Closed)
                    _sqlConnection.Close();
            }
        }

        private static SqlConnection CreateSqlConnection(SqlScriptRunnerRequest runnerRequest)
        {
            return new SqlConnection(runnerRequest.Conn.FormattedConnectionString);
        }
        private static StringBuilder BuildScript(SqlScriptRunnerRequest runnerRequest)
        {
            
            StringBuilder strSql = new StringBuilder();
            // Uses the same build steps as SqlScriptRunnerInteractor: load the resource, then
            // apply each replacement in order.
            strSql.Append(ResourceGetter.GetSqlCreateDatabaseResource(runnerRequest.ResourceLocation));

            if (runnerRequest.ReplaceList != null)
            {
                foreach (var pair in runnerRequest.ReplaceList)
                {
                    strSql.Replace(pair.Key, pair.Value);
                }
            }

            return strSql;
        }
    }

}
