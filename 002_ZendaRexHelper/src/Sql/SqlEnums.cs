namespace ZendaRex.Helper.Sql
{
    public class SqlEnums
    {

        public enum EnumSqlInstalled
        {
            Sql2005NoFullText,
            Sql2005FullText,
            Sql2008NoFullText,
            Sql2008FullText,
            Sql2005FullTextWithData,
            Sql2008FullTextWithData,
            None = -1
        }

    }
}
