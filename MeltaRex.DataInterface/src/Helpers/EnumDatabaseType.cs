using System;

namespace MeltaRex.DataInterface.Helpers
{
    /// <summary>
    /// Database Type: MSSQL, MYSQL, ORACLE and five reserved custom database types CustomDB01 to CustomDB05.
    /// </summary>
    public enum EnumDatabaseType
    {
        /// <summary>
        /// Values start at 1, so a default(EnumDatabaseType) of 0 matches no named member.
        /// </summary>
        MSSQL = 1,
        MYSQL = 2,
        ORACLE = 3,
        /// <summary>
        /// CustomDB01 to CustomDB05 are matched by provider names starting with the same text.
        /// </summary>
        CustomDB01 = 4,
        CustomDB02 = 5,
        CustomDB03 = 6,
        CustomDB04 = 7,
        CustomDB05 = 8
    }
}
