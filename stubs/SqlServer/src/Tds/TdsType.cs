// Stand-in for Microsoft SQL Server: TDS data types. Reads the typed parameters that the client sends and
// writes the values of result sets and output parameters in the TDS encodings that SqlClient reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using SqlServerStandIn.TSql;

namespace SqlServerStandIn.Tds
{
    public sealed class TdsTypeInfo
    {
        public const byte Guid = 0x24, IntN = 0x26, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B,
            Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B, Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E,
            Variant = 0x62, NText = 0x63, Text = 0x23, Image = 0x22, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D,
            MoneyN = 0x6E, DateTimN = 0x6F, Money4 = 0x7A, Int8 = 0x7F, BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD,
            BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Xml = 0xF1;

        /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public byte Type;
        public int MaxLength;
        public byte Precision, Scale;
        public byte[] Collation;
        public bool Plp => MaxLength == 0xFFFF && (Type == NVarChar || Type == NChar || Type == BigVarChar || Type == BigChar || Type == BigVarBinary || Type == BigBinary) || Type == Xml;

        public static TdsTypeInfo Read(TdsReader r)
        {
            var t = new TdsTypeInfo { Type = r.Byte() };
            switch (t.Type)
            {
                case Int1: t.MaxLength = 1; break;
                case Bit: t.MaxLength = 1; break;
                case Int2: t.MaxLength = 2; break;
                case Int4: case DateTim4: case Flt4: case Money4: t.MaxLength = 4; break;
                case Int8: case Money: case DateTime: case Flt8: t.MaxLength = 8; break;
                case Guid: case IntN: case BitN: case FltN: case MoneyN: case DateTimN: t.MaxLength = r.Byte(); break;
                case DateN: break;
                case TimeN: case DateTime2N: case DateTimeOffsetN: t.Scale = r.Byte(); break;
                case DecimalN: case NumericN: t.MaxLength = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar: t.MaxLength = r.UShort(); t.Collation = r.Bytes(5); break;
                case BigVarBinary: case BigBinary: t.MaxLength = r.UShort(); break;
                case Text: case NText: t.MaxLength = r.Int(); t.Collation = r.Bytes(5); break;
                case Image: t.MaxLength = r.Int(); break;
                case Variant: t.MaxLength = r.Int(); break;
                case Xml:
                    // The schema collection names of a typed xml parameter are read and dropped,
                    // so this stub never checks the value against a schema, unlike SQL Server.
                    if (r.Byte() != 0) { r.BVarchar(); r.BVarchar(); r.UsVarchar(); }
                    break;
                default: throw new TsqlException(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + t.Type.ToString("X2") + " is not supported by this server.");
            }
            return t;
        }

        public void Write(TdsWriter w)
        {
            w.Byte(Type);
            switch (Type)
            {
                case Guid: case IntN: case BitN: case FltN: case MoneyN: case DateTimN: w.Byte((byte)MaxLength); break;
                case TimeN: case DateTime2N: case DateTimeOffsetN: w.Byte(Scale); break;
                case DecimalN: case NumericN: w.Byte((byte)MaxLength); w.Byte(Precision); w.Byte(Scale); break;
                case BigVarChar: case BigChar: case NVarChar: case NChar: w.UShort(MaxLength); w.Bytes(Collation ?? DefaultCollation); break;
                case BigVarBinary: case BigBinary: w.UShort(MaxLength); break;
                case Xml: w.Byte(0); break;
            }
        }

        /// <summary>The T-SQL type that a parameter of this TDS type has.</summary>
        public TsType ToTsType()
        {
            switch (Type)
            {
                case Int1: return new TsType("tinyint");
                case Int2: return new TsType("smallint");
                case Int4: return new TsType("int");
                case Int8: return new TsType("bigint");
                case IntN: return new TsType(MaxLength == 1 ? "tinyint" : MaxLength == 2 ? "smallint" : MaxLength == 8 ? "bigint" : "int");
                case Bit: case BitN: return new TsType("bit");
                case Flt4: return new TsType("real");
                case Flt8: return new TsType("float");
                case FltN: return new TsType(MaxLength == 4 ? "real" : "float");
                // A MoneyN parameter is money here whatever its length, where SQL Server treats a
                // 4-byte one, like Money4, as smallmoney.
                case Money: case Money4: case MoneyN: return new TsType("money");
                case DateTime: case DateTimN: return new TsType(MaxLength == 4 ? "smalldatetime" : "datetime");
                case DateTim4: return new TsType("smalldatetime");
                case DateN: return new TsType("date");
                case TimeN: return new TsType("time");
                case DateTime2N: return new TsType("datetime2");
                case DateTimeOffsetN: return new TsType("datetimeoffset");
                case DecimalN: case NumericN: return new TsType("decimal", Precision, Scale);
                case Guid: return new TsType("uniqueidentifier");
                case BigVarBinary: case BigBinary: case Image: return new TsType("varbinary", MaxLength == 0xFFFF ? -1 : MaxLength);
                case Xml: return new TsType("xml");
                // Char, varchar, text, ntext and sql_variant parameters all fall through to
                // nvarchar(max) in this stub, where SQL Server keeps their own types and lengths.
                default: return new TsType("nvarchar", -1);
            }
        }

        public object ReadValue(TdsReader r)
        {
            switch (Type)
            {
                case Int1: return r.Byte();
                case Bit: return r.Byte() != 0;
                case Int2: return r.Short();
                case Int4: return r.Int();
                case Int8: return r.Long();
                case Flt4: return BitConverter.ToSingle(r.Bytes(4), 0);
                case Flt8: return BitConverter.ToDouble(r.Bytes(8), 0);
                case Money: return ReadMoney(r, 8);
                case Money4: return ReadMoney(r, 4);
                case DateTime: return ReadDateTime(r, 8);
                case DateTim4: return ReadDateTime(r, 4);
                case BigVarChar: case BigChar: case NVarChar: case NChar: case BigVarBinary: case BigBinary: case Xml:
                    {
                        byte[] bytes;
                        if (Plp) bytes = ReadPlp(r);
                        else { int len = r.UShort(); bytes = len == 0xFFFF ? null : r.Bytes(len); }
                        return bytes == null ? null : Decode(bytes);
                    }
                case Text: case NText: case Image:
                    {
                        uint len = r.UInt();
                        return len == 0xFFFFFFFF ? null : Decode(r.Bytes((int)len));
                    }
                case Variant:
                    {
                        int len = r.Int();
                        if (len == 0) return null;
                        var baseType = new TdsTypeInfo { Type = r.Byte() };
                        int props = r.Byte(), end = r.Pos + len - 2;
                        switch (baseType.Type)
                        {
                            case DecimalN: case NumericN: baseType.Precision = r.Byte(); baseType.Scale = r.Byte(); break;
                            case BigVarChar: case BigChar: case NVarChar: case NChar: baseType.Collation = r.Bytes(5); r.UShort(); break;
                            case BigVarBinary: case BigBinary: r.UShort(); break;
                            case TimeN: case DateTime2N: case DateTimeOffsetN: baseType.Scale = r.Byte(); break;
                            default: r.Pos += props; break;
                        }
                        var data = new TdsReader(r.Bytes(end - r.Pos));
                        return baseType.ReadBare(data, data.Data.Length);
                    }
            }
            int n = r.Byte();
            if (n == 0) return null;
            return ReadBare(r, n);
        }

        /// <summary>Reads a value of a byte-length type whose length n is already known.</summary>
        private object ReadBare(TdsReader r, int n)
        {
            switch (Type)
            {
                case IntN: case Int1: case Int2: case Int4: case Int8:
                    return n == 1 ? r.Byte() : n == 2 ? r.Short() : n == 4 ? r.Int() : (object)r.Long();
                case BitN: case Bit: return r.Byte() != 0;
                case FltN: case Flt4: case Flt8: return n == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : (object)BitConverter.ToDouble(r.Bytes(8), 0);
                case MoneyN: case Money: case Money4: return ReadMoney(r, n);
                case DateTimN: case DateTime: case DateTim4: return ReadDateTime(r, n);
                case Guid: return new Guid(r.Bytes(16));
                case DateN: return new DateTime(1, 1, 1).AddDays(Read3(r));
                case TimeN: return new TimeSpan(ReadTime(r, n));
                case DateTime2N: { long t = ReadTime(r, n - 3); return new DateTime(1, 1, 1).AddDays(Read3(r)).AddTicks(t); }
                case DateTimeOffsetN:
                    {
                        long t = ReadTime(r, n - 5);
                        var utc = new DateTime(1, 1, 1).AddDays(Read3(r)).AddTicks(t);
                        var offset = TimeSpan.FromMinutes(r.Short());
                        return new DateTimeOffset(utc + offset, offset);
                    }
                case DecimalN: case NumericN:
                    {
                        bool positive = r.Byte() == 1;
                        var magnitude = new BigInteger(r.Bytes(n - 1), isUnsigned: true);
                        decimal v = (decimal)magnitude / Pow10(Scale);
                        return positive ? v : -v;
                    }
                case BigVarChar: case BigChar: case NVarChar: case NChar: case BigVarBinary: case BigBinary:
                    return Decode(r.Bytes(n));
            }
            throw new TsqlException(8009, "Type 0x" + Type.ToString("X2") + " is not supported by this server.");
        }

        private object Decode(byte[] bytes)
        {
            switch (Type)
            {
                case NVarChar: case NChar: case NText: case Xml: return Encoding.Unicode.GetString(bytes);
                // Varchar, char and text bytes are always decoded as Latin-1 in this stub,
                // whatever collation came with the type, where SQL Server uses the code page of
                // that collation.
                case BigVarChar: case BigChar: case Text: return Encoding.Latin1.GetString(bytes);
                default: return bytes;
            }
        }

        private static byte[] ReadPlp(TdsReader r)
        {
            ulong total = r.ULong();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var data = new List<byte>();
            while (true)
            {
                int chunk = r.Int();
                if (chunk == 0) break;
                data.AddRange(r.Bytes(chunk));
            }
            return data.ToArray();
        }

        private static decimal ReadMoney(TdsReader r, int n)
        {
            long units = n == 4 ? r.Int() : ((long)r.Int() << 32) | r.UInt();
            return units / 10000m;
        }

        private static DateTime ReadDateTime(TdsReader r, int n)
        {
            if (n == 4) { int days = r.UShort(), minutes = r.UShort(); return Epoch1900.AddDays(days).AddMinutes(minutes); }
            int d = r.Int();
            uint ticks300 = r.UInt();
            return Epoch1900.AddDays(d).AddTicks((long)Math.Round(ticks300 * 10000000m / 300m));
        }

        private static int Read3(TdsReader r) { var b = r.Bytes(3); return b[0] | (b[1] << 8) | (b[2] << 16); }

        private long ReadTime(TdsReader r, int n)
        {
            var b = r.Bytes(n);
            long v = 0;
            for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[i];
            for (int i = Scale; i < 7; i++) v *= 10;
            return v;
        }

        private static decimal Pow10(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }

        public void WriteValue(TdsWriter w, object v)
        {
            if (v is DBNull) v = null;
            switch (Type)
            {
                case NVarChar: case NChar: case BigVarChar: case BigChar: case BigVarBinary: case BigBinary: case Xml:
                    {
                        byte[] bytes = v == null ? null : Encode(v);
                        if (Plp)
                        {
                            if (bytes == null) { w.ULong(0xFFFFFFFFFFFFFFFF); return; }
                            w.ULong((ulong)bytes.Length);
                            if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
                            w.Int(0);
                        }
                        else if (bytes == null) w.UShort(0xFFFF);
                        else { w.UShort(bytes.Length); w.Bytes(bytes); }
                        return;
                    }
            }
            if (v == null) { if (Type != DateN) w.Byte(0); else w.Byte(0); return; }
            switch (Type)
            {
                case IntN:
                    {
                        long l = Convert.ToInt64(v is bool b ? (b ? 1 : 0) : v);
                        w.Byte((byte)MaxLength);
                        if (MaxLength == 1) w.Byte((byte)l);
                        else if (MaxLength == 2) w.UShort((ushort)(short)l);
                        else if (MaxLength == 4) w.Int((int)l);
                        else w.Long(l);
                        return;
                    }
                case BitN: w.Byte(1); w.Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); return;
                case FltN:
                    w.Byte((byte)MaxLength);
                    if (MaxLength == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case MoneyN:
                    {
                        long units = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                        w.Byte((byte)MaxLength);
                        if (MaxLength == 4) w.Int((int)units); else { w.Int((int)(units >> 32)); w.UInt((uint)units); }
                        return;
                    }
                case DecimalN: case NumericN:
                    {
                        decimal d = Math.Round(Convert.ToDecimal(v), Scale, MidpointRounding.AwayFromZero);
                        var magnitude = new BigInteger(Math.Abs(d) * Pow10(Scale));
                        var bytes = new byte[16];
                        var raw = magnitude.ToByteArray(isUnsigned: true);
                        Buffer.BlockCopy(raw, 0, bytes, 0, Math.Min(16, raw.Length));
                        // Every decimal value goes out with length 17 and 16 magnitude bytes in
                        // this stub, where SQL Server sends the storage length that the precision
                        // needs (5, 9, 13 or 17).
                        w.Byte(17); w.Byte((byte)(d < 0 ? 0 : 1)); w.Bytes(bytes);
                        return;
                    }
                case DateTimN:
                    {
                        var dt = ToDateTime(v);
                        if (MaxLength == 4)
                        {
                            w.Byte(4); w.UShort((int)(dt.Date - Epoch1900).TotalDays); w.UShort((int)dt.TimeOfDay.TotalMinutes);
                            return;
                        }
                        int days = (int)(dt.Date - Epoch1900).TotalDays;
                        long ticks300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300m / 10000000m);
                        if (ticks300 >= 25920000) { days++; ticks300 = 0; }
                        w.Byte(8); w.Int(days); w.UInt((uint)ticks300);
                        return;
                    }
                case DateN: w.Byte(3); Write3(w, (int)(ToDateTime(v).Date - System.DateTime.MinValue).TotalDays); return;
                case TimeN:
                    {
                        var ts = v is TimeSpan t ? t : ToDateTime(v).TimeOfDay;
                        int n = TimeLength();
                        w.Byte((byte)n); WriteTime(w, ts.Ticks, n);
                        return;
                    }
                case DateTime2N:
                    {
                        var dt = ToDateTime(v);
                        int n = TimeLength();
                        w.Byte((byte)(n + 3)); WriteTime(w, dt.TimeOfDay.Ticks, n); Write3(w, (int)(dt.Date - System.DateTime.MinValue).TotalDays);
                        return;
                    }
                case DateTimeOffsetN:
                    {
                        var dto = v is DateTimeOffset o ? o : new DateTimeOffset(ToDateTime(v));
                        var utc = dto.UtcDateTime;
                        int n = TimeLength();
                        w.Byte((byte)(n + 5)); WriteTime(w, utc.TimeOfDay.Ticks, n); Write3(w, (int)(utc.Date - System.DateTime.MinValue).TotalDays);
                        w.UShort((short)dto.Offset.TotalMinutes);
                        return;
                    }
                case Guid:
                    w.Byte(16); w.Bytes((v is Guid g ? g : System.Guid.Parse(v.ToString())).ToByteArray());
                    return;
            }
            throw new TsqlException(8009, "Type 0x" + Type.ToString("X2") + " can't be written by this server.");
        }

        private static DateTime ToDateTime(object v) => v is DateTimeOffset o ? o.LocalDateTime : v is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v);

        private byte[] Encode(object v)
        {
            switch (Type)
            {
                case BigVarBinary: case BigBinary:
                    return v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v));
                // Varchar text is always encoded as Latin-1 here, while the column's TYPE_INFO
                // carries the collation that Write is given, or DefaultCollation when none is set.
                case BigVarChar: case BigChar: return Encoding.Latin1.GetBytes(TsValue.ToText(v));
                default: return Encoding.Unicode.GetBytes(TsValue.ToText(v));
            }
        }

        private int TimeLength() => Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;

        private void WriteTime(TdsWriter w, long ticks, int n)
        {
            for (int i = Scale; i < 7; i++) ticks /= 10;
            for (int i = 0; i < n; i++) { w.Byte((byte)ticks); ticks >>= 8; }
        }

        private static void Write3(TdsWriter w, int v) { w.Byte((byte)v); w.Byte((byte)(v >> 8)); w.Byte((byte)(v >> 16)); }

        /// <summary>The TDS type that a result column is sent as: that of its declared T-SQL type where one is known (the types
        /// that PostgreSQL lacks, and a decimal's precision and scale), else the one that stands for its PostgreSQL type.</summary>
        public static TdsTypeInfo ForResult(string pgType, TsType declared, int? precision, int? scale, IEnumerable<object> values)
        {
            switch (declared?.Name)
            {
                case "tinyint": return new TdsTypeInfo { Type = IntN, MaxLength = 1 };
                case "money": return new TdsTypeInfo { Type = MoneyN, MaxLength = 8 };
                case "smallmoney": return new TdsTypeInfo { Type = MoneyN, MaxLength = 4 };
                case "smalldatetime": return new TdsTypeInfo { Type = DateTimN, MaxLength = 4 };
                // The declared scale of a datetime2 column is not used: the column always goes out
                // with scale 7, where SQL Server sends the declared one.
                case "datetime2": return new TdsTypeInfo { Type = DateTime2N, Scale = 7 };
                case "decimal": case "numeric": precision = declared.Precision; scale = declared.Scale; break;
            }
            switch (pgType)
            {
                case "smallint": return new TdsTypeInfo { Type = IntN, MaxLength = 2 };
                case "integer": return new TdsTypeInfo { Type = IntN, MaxLength = 4 };
                case "bigint": case "oid": return new TdsTypeInfo { Type = IntN, MaxLength = 8 };
                case "boolean": return new TdsTypeInfo { Type = BitN, MaxLength = 1 };
                case "real": return new TdsTypeInfo { Type = FltN, MaxLength = 4 };
                case "double precision": return new TdsTypeInfo { Type = FltN, MaxLength = 8 };
                case "numeric":
                    {
                        if (precision > 0) return new TdsTypeInfo { Type = DecimalN, MaxLength = 17, Precision = (byte)precision, Scale = (byte)(scale ?? 0) };
                        int valueScale = values.Where(v => v is decimal).Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                        return new TdsTypeInfo { Type = DecimalN, MaxLength = 17, Precision = 38, Scale = (byte)Math.Min(valueScale, 38) };
                    }
                case "timestamp without time zone": return new TdsTypeInfo { Type = DateTimN, MaxLength = 8 };
                case "timestamp with time zone": return new TdsTypeInfo { Type = DateTimeOffsetN, Scale = 7 };
                case "date": return new TdsTypeInfo { Type = DateN };
                case "time without time zone": return new TdsTypeInfo { Type = TimeN, Scale = 7 };
                case "uuid": return new TdsTypeInfo { Type = Guid, MaxLength = 16 };
                case "bytea":
                    return new TdsTypeInfo { Type = BigVarBinary, MaxLength = values.All(v => !(v is byte[] b) || b.Length <= 8000) ? 8000 : 0xFFFF };
                default:
                    return new TdsTypeInfo { Type = NVarChar, MaxLength = values.All(v => v == null || v is DBNull || TsValue.ToText(v).Length <= 4000) ? 8000 : 0xFFFF };
            }
        }
    }
}
