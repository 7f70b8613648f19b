/*
 * Builds a database connection string, either from an entry picked from a connection file or from
 * server, database and credential fields, and tests it for the desktop UI. TestConnection calls
 * GetConnectionString. When no string can be built, GetConnectionString returns an empty string
 * plus an explanatory message instead of throwing, and the connection test runs only for a
 * non-empty string. Every outcome ends in an information or warning message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Context;

using Microsoft.SqlServer.Management.Smo;

namespace MeltaRex.Desktop.Ui.Views.ToDatabase
{
    class ToDatabaseManager 
    {
        #region METHODS

        /// <summary>
        /// Builds the connection details, then tests them through a data manager on that
        /// connection string and reports the outcome in a message box.
        /// </summary>
        internal void TestConnection(bool useConnectionFile, object connectionFileItem, 
            EnumDatabaseType dbType, String serverName, String databaseName,
            Boolean useWindowsAuthentication, String userName, String password, bool testFileStream)
        {
            String connectionString;            

            string resultMessage;

            connectionString = GetConnectionString(useConnectionFile, connectionFileItem,
                dbType, serverName,
                databaseName, useWindowsAuthentication,
                userName, password,
                out resultMessage);

            // The data manager comes from the current desktop session's factory and is bound to
            // the connection string just built.
            var bm = DesktopContextBase.CurrentSession.Factory.Create_Instance_IDA_IO_Manager(connectionString);

            // An empty string is the only failure signal from GetConnectionString.
            if (connectionString != String.Empty)
            {
                try
                {
                    // Any exception thrown by the test is turned into a warning below instead of
                    // being propagated to the caller.
                    bm.Test_Connection(testFileStream);

                    MessageManager.Show_Information(MessageStrings.Message_TestConnection_Success);
                }
                catch (Exception exc)
                {
                    // The inner exception's message is shown when one exists, otherwise the
                    // exception's own. For example, a wrapper exception that carries the server
                    // error as its InnerException displays that server error text.
                    MessageManager.Show_Warning(String.Format(MessageStrings.Message_TestConnection_Failed, (exc.InnerException ?? exc).Message));
                }
            }
            else
                MessageManager.Show_Warning(resultMessage);

        }

        /// <summary>
        /// With useConnectionFile set, the selected file entry is looked up for dbType; otherwise
        /// the separate fields are formatted. Every path assigns message, either through a helper's
        /// out parameter or in the no-selection branch.
        /// </summary>
        internal string GetConnectionString(bool useConnectionFile, 
            object selectedConnectionFileItem, EnumDatabaseType dbType,
            String serverName, String databaseName, Boolean useWindowsAuthentication, String userName, String password,
            out string message)
        {                      
            string connectionString;
            EnumDatabaseType databaseType;

            if (useConnectionFile)
            {
                if (selectedConnectionFileItem != null)
                {
                    // The item must be a KeyValuePair<string, string>, or this unboxing cast
                    // throws. Only its Key is used for the lookup.
                    KeyValuePair<string, string> pair = (KeyValuePair<string, string>)selectedConnectionFileItem;
                    connectionString = BLSystemInformationManager.Get_Connection_String_From_File(dbType, pair.Key, out databaseType, out message);

                }
                else
                {
                    // An empty result paired with a message is the failure form that
                    // TestConnection tests for.
                    connectionString = String.Empty;
                    message = MessageStrings.Message_TestConnection_ConnectionFileNotSelected;
                }
            }
            else
                connectionString = BLSystemInformationManager.Format_ConnectionString(dbType, 
                    serverName, databaseName, 
                    useWindowsAuthentication, userName, 
                    password, out message);

            return connectionString;
        }

        #endregion
    }
}
