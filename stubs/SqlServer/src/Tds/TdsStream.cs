// Stand-in for Microsoft SQL Server: the TDS packet layer. Reads the client's messages (packets joined up to
// the end-of-message bit) and writes the server's token stream back in packets of the negotiated size.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn.Tds
{
    public static class PacketType
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, BulkLoad = 7, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    }

    public sealed class TdsMessage
    {
        public byte Type;
        public bool ResetConnection;
        public byte[] Data;
    }

    public sealed class TdsStream
    {
        private readonly Stream _stream;
        public int PacketSize = 4096;

        public TdsStream(Stream stream) { _stream = stream; }

        /// <summary>Reads one whole message; null when the client has closed the connection.</summary>
        public TdsMessage Read()
        {
            var header = new byte[8];
            var data = new MemoryStream();
            TdsMessage message = null;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                if (message == null) message = new TdsMessage { Type = header[0], ResetConnection = (header[1] & 0x08) != 0 };
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message.Data = data.ToArray();
            return message;
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        /// <summary>Sends a whole message, split into packets.</summary>
        public void Write(byte type, byte[] data)
        {
            int max = PacketSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(max, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                var packet = new byte[chunk + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                // Bytes 4 and 5 of each header (the SPID) always stay zero in this stub, whereas
                // SQL Server puts the session's SPID there.
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                _stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
            _stream.Flush();
        }
    }

    /// <summary>Reads the little-endian values of a client message.</summary>
    public sealed class TdsReader
    {
        public readonly byte[] Data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0) { Data = data; Pos = pos; }

        public bool AtEnd => Pos >= Data.Length;
        public byte Byte() => Data[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
        public short Short() { var v = BitConverter.ToInt16(Data, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(Data, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(Data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() => Unicode(Byte());
        public string UsVarchar() => Unicode(UShort());

        /// <summary>Skips the ALL_HEADERS block that starts SQL batches, RPCs and transaction requests.</summary>
        public void SkipAllHeaders()
        {
            // The headers are skipped without being read, so the transaction descriptor they carry
            // is never used; SQL Server reads it to tie the request to the client's open
            // transaction.
            if (Data.Length < 4) return;
            uint total = BitConverter.ToUInt32(Data, Pos);
            if (total >= 4 && total <= Data.Length - Pos) Pos += (int)total;
        }
    }

    /// <summary>Builds the server's token stream.</summary>
    public sealed class TdsWriter
    {
        public readonly MemoryStream Buffer = new MemoryStream();

        public void Byte(byte v) => Buffer.WriteByte(v);
        public void UShort(int v) { Buffer.WriteByte((byte)v); Buffer.WriteByte((byte)(v >> 8)); }
        public void Int(int v) => Buffer.Write(BitConverter.GetBytes(v), 0, 4);
        public void UInt(uint v) => Buffer.Write(BitConverter.GetBytes(v), 0, 4);
        public void Long(long v) => Buffer.Write(BitConverter.GetBytes(v), 0, 8);
        public void ULong(ulong v) => Buffer.Write(BitConverter.GetBytes(v), 0, 8);
        public void Bytes(byte[] b) => Buffer.Write(b, 0, b.Length);
        public void Unicode(string s) => Bytes(Encoding.Unicode.GetBytes(s ?? ""));
        public void BVarchar(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); Byte((byte)s.Length); Unicode(s); }
        public void UsVarchar(string s) { s = s ?? ""; if (s.Length > 32000) s = s.Substring(0, 32000); UShort(s.Length); Unicode(s); }

        public byte[] ToArray() => Buffer.ToArray();
        public void Clear() => Buffer.SetLength(0);

        /// <summary>Writes a token whose body is preceded by its ushort length.</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            Byte(token);
            UShort((int)inner.Buffer.Length);
            Bytes(inner.ToArray());
        }
    }
}
