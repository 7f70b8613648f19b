// Stand-in for Microsoft SQL Server: the T-SQL data types and the PostgreSQL types that stand for them.
// Character types are citext (SQL Server compares text without regard to case), bit is boolean, datetime is
// timestamp, uniqueidentifier is uuid, and the binary types are bytea. The types that PostgreSQL has no
// counterpart of are domains in the tsql schema (tinyint, datetime2, smalldatetime, money, smallmoney), so that a
// column keeps the type it was declared with and its values go back to the client in that type.
using System;
using System.Globalization;

namespace SqlServerStandIn.TSql
{
    public sealed class TsType
    {
        public readonly string Name;
        /// <summary>Characters or bytes; -1 for max.</summary>
        public readonly int Length;
        public readonly int Precision, Scale;

        public TsType(string name, int length = 0, int scale = 0)
        {
            Name = name.ToLowerInvariant();
            if (Name == "decimal" || Name == "numeric") { Precision = length == 0 ? 18 : length; Scale = scale; }
            else Length = length;
        }

        /// <summary>The PostgreSQL type name, as written in declarations and casts.</summary>
        public string Pg
        {
            get
            {
                switch (Name)
                {
                    case "tinyint": case "money": case "smallmoney": case "datetime2": case "smalldatetime": return "tsql." + Name;
                    default: return Base;
                }
            }
        }

        /// <summary>The PostgreSQL base type, as bound to parameters.</summary>
        private string Base
        {
            get
            {
                switch (Name)
                {
                    case "int": case "integer": return "integer";
                    case "bigint": return "bigint";
                    case "smallint": case "tinyint": return "smallint";
                    case "bit": return "boolean";
                    case "decimal": case "numeric": return "numeric(" + Precision + "," + Scale + ")";
                    case "money": return "numeric(19,4)";
                    case "smallmoney": return "numeric(10,4)";
                    case "float": return Length > 0 && Length <= 24 ? "real" : "double precision";
                    case "real": return "real";
                    case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
                    case "date": return "date";
                    case "time": return "time";
                    case "datetimeoffset": return "timestamptz";
                    case "uniqueidentifier": return "uuid";
                    case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
                    default: return "citext";
                }
            }
        }

        /// <summary>The parameter type name that Npgsql binds (without type modifiers).</summary>
        public string PgBase
        {
            get { var pg = Base; int i = pg.IndexOf('('); return i < 0 ? pg : pg.Substring(0, i); }
        }

        public bool IsKnown
        {
            get
            {
                switch (Name)
                {
                    case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit": case "decimal": case "numeric":
                    case "money": case "smallmoney": case "float": case "real": case "datetime": case "datetime2": case "smalldatetime":
                    case "date": case "time": case "datetimeoffset": case "uniqueidentifier": case "varbinary": case "binary": case "image":
                    case "timestamp": case "rowversion": case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text":
                    case "xml": case "sysname": case "sql_variant": return true;
                    default: return false;
                }
            }
        }

        public override string ToString() => Name + (Precision > 0 ? "(" + Precision + "," + Scale + ")" : Length != 0 ? "(" + (Length < 0 ? "max" : Length.ToString()) + ")" : "");
    }

    public static class TsValue
    {
        /// <summary>A value as text, the way SQL Server converts it to nvarchar.</summary>
        public static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return s;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case byte[] bytes: return "0x" + Convert.ToHexString(bytes);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }
    }
}
