using System;
using System.Data.SqlClient;

namespace ZendaRex.Helper.ApplicationRoleSecurity
{
    /// <summary>
    /// Tells whether a database uses application role security, which InstallApplicationRoleSecurity.sql
    /// sets up, and whether the data layer activates the role on the connections it opens.
    /// </summary>
    public class ApplicationRoleSecurityManager
    {
        /// <summary>
        /// True when the database of the connection string holds an application role.
        /// </summary>
        public bool IsApplicatioRoleInstalled(string connString)
        {
            using (var connection = new SqlConnection(connString))
            using (var command = new SqlCommand("SELECT COUNT(*) FROM sys.database_principals WHERE type = 'A'", connection))
            {
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// The .netTiers data layer opens its connections without activating an application role
        /// (it calls no sp_setapprole), so a database that requires one cannot be used through it.
        /// </summary>
        public bool DoesNetTiersTransactionAppRoleCodeExist()
        {
            return false;
        }
    }
}
