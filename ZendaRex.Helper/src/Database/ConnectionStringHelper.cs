/*
 * Validates the inputs, then builds a SQL Server connection string. Each value passes through
 * QuoteValue, so a ';' or a leading quote can't split a key.
 */
using System;
using System.Text;
using ZendaRex.Helper.ExceptionHandling;

namespace ZendaRex.Helper.Database
{
  public class ConnectionStringHelper
  {
    public static string GetConnectionString(string serverName, string databaseName, string authenticationMode, string userName, string password)
    {
      // All failures are gathered, separated by newlines, and thrown as one ZendaRexException. The
      // checks compare to String.Empty, so only empty strings fail; authenticationMode must not be
      // null.
      var validationMessages = new StringBuilder();

      if (serverName == String.Empty)
      {
        validationMessages.Append("Server Name can't be empty.");
      }

      if (databaseName == String.Empty)
      {
        if (validationMessages.Length > 0)
        {
          validationMessages.Append(System.Environment.NewLine);
        }
        validationMessages.Append("Database Name can't be empty.");
      }

      if (authenticationMode.ToUpper() == "SQL" && userName == String.Empty)
      {
        if (validationMessages.Length > 0)
        {
          validationMessages.Append(System.Environment.NewLine);
        }
        validationMessages.Append("Must specify User Name and Password for SQL Server Authentication.");
      }

      if (validationMessages.Length > 0)
      {
        throw new ZendaRexException(validationMessages.ToString());
      }

      var integratedSecurity = "";
      string userAndPasswordForSql = string.Empty;

      // Any mode other than WINDOWS, ignoring case, takes the user and password branch.
      if (authenticationMode.ToUpper() == "WINDOWS")
      {
        integratedSecurity = "Integrated Security=SSPI;";
        userAndPasswordForSql = String.Empty;
      }
      else
      {
        integratedSecurity = String.Empty;
        userAndPasswordForSql = String.Format("User ID={0}; Password={1}; persist security info=True;", QuoteValue(userName), QuoteValue(password));
      }

      // With server srv, database db and Windows mode, the result is: server=srv; database=db;
      // Integrated Security=SSPI; Asynchronous Processing=true;
      var connectionString = String.Format("server={0}; database={1}; {2}{3} Asynchronous Processing=true;", QuoteValue(serverName), QuoteValue(databaseName), integratedSecurity, userAndPasswordForSql);

      return connectionString;
    }

    /// <summary>
    /// Quotes a connection string value that holds ';' or starts with a quote, doubling its quotes.
    /// </summary>
    public static string QuoteValue(string value)
    {
      // Null or empty returns unchanged, as does a value with no ';' whose first character isn't a
      // quote; a;b becomes "a;b".
      if (string.IsNullOrEmpty(value) || (value.IndexOf(';') < 0 && value[0] != '"' && value[0] != '\''))
      {
        return value;
      }
      return "\"" + value.Replace("\"", "\"\"") + "\"";
    }
  }
}
