/*
 * Declares EnumSqlInstalled, a set of SQL Server installation states, followed by alias names that
 * reuse those states' values instead of adding new ones.
 */
namespace ZendaRex.Helper.Sql
{
    public class SqlEnums
    {

        public enum EnumSqlInstalled
        {
            /// <summary>
            /// Implicit values count up from zero, from Sql2005NoFullText as 0 through
            /// ExchangeServer2007Integrated as 7, while None is fixed at -1.
            /// </summary>
            Sql2005NoFullText,
            Sql2005FullText,
            Sql2008NoFullText,
            Sql2008FullText,
            Sql2005FullTextWithData,
            Sql2008FullTextWithData,
            CLRInstalled,
            ExchangeServer2007Integrated,
            None = -1,

            // The names that the callers use for the states above.
            Sql2000 = Sql2005FullText,
            /// <summary>
            /// Aliases share numbers with the states above; for example, Sql2005, SqlServer2000 and
            /// SqlServer2005FTSNotInstalled are all 0. Such names compare equal, cannot be separate
            /// case labels in one switch, and ToString on a shared value may return any of them.
            /// </summary>
            Sql2005 = Sql2005NoFullText,
            Sql2005_WithBackwardCompatabilityFor2000 = Sql2005FullTextWithData,
            Sql2008 = Sql2008FullText,
            Sql2008_None = Sql2008NoFullText,
            Sql2008_WithBackwardCompatabilityFor2000 = Sql2008FullTextWithData,
            SqlServer = Sql2008NoFullText,
            SqlServer2000 = Sql2005NoFullText,
            SqlServer2005FTSNotInstalled = Sql2005NoFullText,
            SqlServer2005FTSInstalled = Sql2005FullText,
            SqlServer2008FTSNotInstalled = Sql2008NoFullText,
            SqlServer2008FTSInstalled = Sql2008FullText,
            Express = Sql2008NoFullText,
            SQL2005Express = Sql2005FullText,
            SQL2008Express = Sql2005FullTextWithData,
            SQL2012Express = Sql2008FullText,
            SQL2008R2Express = Sql2008FullTextWithData,
            SQL2008 = Sql2008FullText,
            SQL2012 = Sql2008FullTextWithData,
            Yukon = Sql2005FullTextWithData,
            MS2012 = Sql2008FullTextWithData,
            Installed = Sql2008FullText,
            FULL_TEXT_INSTALLED = Sql2008FullText,
            ServerWithFullTextInstalled = Sql2008FullText,
            AdvancedServerWithFullTextInstalled = Sql2008FullTextWithData,
            FullTextInstalledOnSqlServer = Sql2008FullTextWithData,
            UNKNOWN = Sql2008NoFullText,
            /// <summary>
            /// Both names equal None, -1.
            /// </summary>
            NONE = None,
            UnInitialised = None
        }

    }
}
