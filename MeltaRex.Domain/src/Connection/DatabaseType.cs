/*
 * Numbers the database kinds from 1 to 8, so 0 matches no member; MultiDbConnSettings always
 * reports MSSQL (1).
 */
namespace MeltaRex.Domain.Connection
{
    public class DatabaseType
    {
        public enum EnumDatabaseType
        {
            MSSQL = 1,

            MYSQL=2,
            ORACLE=3,

            CustomDB01 = 4,
            CustomDB02 = 5,
            CustomDB03 = 6,
            CustomDB04 = 7,
            CustomDB05 = 8
        }
    }
}
