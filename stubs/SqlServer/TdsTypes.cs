// Part of the plain stand-in for SQL Server (see Program.cs): TDS data types, values and RPC parameters.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Builds a TDS message body; integers are little-endian.</summary>
    internal sealed class TdsBuf
    {
        readonly MemoryStream m = new MemoryStream();

        public int Length
        {
            get { return (int)m.Length; }
        }

        public byte[] ToArray()
        {
            return m.ToArray();
        }

        public void Byte(int b)
        {
            m.WriteByte((byte)b);
        }

        public void Bytes(byte[] b)
        {
            m.Write(b, 0, b.Length);
        }

        public void UShort(int v)
        {
            Bytes(BitConverter.GetBytes((ushort)v));
        }

        public void Int(int v)
        {
            Bytes(BitConverter.GetBytes(v));
        }

        public void Long(long v)
        {
            Bytes(BitConverter.GetBytes(v));
        }

        public void BVarChar(string s)
        {
            Byte(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void USVarChar(string s)
        {
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>A token whose body starts with its own 2-byte length.</summary>
        public void Token(int token, TdsBuf body)
        {
            Byte(token);
            UShort(body.Length);
            Bytes(body.ToArray());
        }
    }

    internal sealed class TdsReader
    {
        readonly byte[] b;
        public int P;

        public TdsReader(byte[] bytes)
        {
            b = bytes;
        }

        public bool More
        {
            get { return P < b.Length; }
        }

        public byte Peek()
        {
            return b[P];
        }

        public byte Byte()
        {
            return b[P++];
        }

        public byte[] Bytes(int n)
        {
            var r = new byte[n];
            Buffer.BlockCopy(b, P, r, 0, n);
            P += n;
            return r;
        }

        public int UShort()
        {
            P += 2;
            return BitConverter.ToUInt16(b, P - 2);
        }

        public int Int()
        {
            P += 4;
            return BitConverter.ToInt32(b, P - 4);
        }

        public ulong ULong()
        {
            P += 8;
            return BitConverter.ToUInt64(b, P - 8);
        }

        public string UStr(int chars)
        {
            P += chars * 2;
            return Encoding.Unicode.GetString(b, P - chars * 2, chars * 2);
        }

        /// <summary>Little-endian unsigned integer of n bytes.</summary>
        public BigInteger Unsigned(int n)
        {
            byte[] x = Bytes(n);
            Array.Resize(ref x, n + 1);
            return new BigInteger(x);
        }
    }

    /// <summary>How a column or output value goes on the wire, chosen from its SQL Server type name.</summary>
    internal sealed class ColType
    {
        enum K { Int, Bit, Float, Money, Decimal, DateTime, Guid, Str, Bin }

        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS, LCID 0x0804 (code page 936)
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        K kind;
        byte tds, len;
        public byte Prec, Scale;

        public static ColType FromSql(string sqlType)
        {
            string t = sqlType.ToLowerInvariant();
            string[] args = new string[0];
            int open = t.IndexOf('(');
            if (open >= 0)
            {
                args = t.Substring(open + 1).TrimEnd(')').Split(',');
                t = t.Substring(0, open).Trim();
            }
            switch (t)
            {
                case "int": case "integer": return new ColType { kind = K.Int, tds = 0x26, len = 4 };
                case "bigint": return new ColType { kind = K.Int, tds = 0x26, len = 8 };
                case "smallint": return new ColType { kind = K.Int, tds = 0x26, len = 2 };
                case "tinyint": return new ColType { kind = K.Int, tds = 0x26, len = 1 };
                case "bit": return new ColType { kind = K.Bit, tds = 0x68, len = 1 };
                case "float": return new ColType { kind = K.Float, tds = 0x6D, len = 8 };
                case "real": return new ColType { kind = K.Float, tds = 0x6D, len = 4 };
                case "money": return new ColType { kind = K.Money, tds = 0x6E, len = 8 };
                case "smallmoney": return new ColType { kind = K.Money, tds = 0x6E, len = 4 };
                case "decimal": case "numeric":
                    byte p = args.Length > 0 ? byte.Parse(args[0].Trim()) : (byte)18;
                    byte s = args.Length > 1 ? byte.Parse(args[1].Trim()) : (byte)0;
                    return new ColType { kind = K.Decimal, tds = 0x6A, len = (byte)(p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17), Prec = p, Scale = s };
                // SQL Server sends date and datetime2 with their own TDS types and smalldatetime
                // as a 4-byte DATETIMN. Here all four of these names go out as the 8-byte
                // DATETIMN.
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new ColType { kind = K.DateTime, tds = 0x6F, len = 8 };
                case "uniqueidentifier": return new ColType { kind = K.Guid, tds = 0x24, len = 16 };
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return new ColType { kind = K.Bin, tds = 0xA5 };
                // Any type name not listed above is sent as an nvarchar(max) string, where SQL
                // Server would use that type's own encoding. This includes time, datetimeoffset,
                // xml and sql_variant.
                default: return new ColType { kind = K.Str, tds = 0xE7 };
            }
        }

        /// <summary>TYPE_INFO; strings and binaries always go as nvarchar(max)/varbinary(max).</summary>
        public void WriteInfo(TdsBuf b)
        {
            b.Byte(tds);
            // SQL Server describes char, varchar and fixed binary columns by their declared type
            // and length, and varchar with its own collation. Here every string goes as
            // nvarchar(max) with one fixed collation and every binary as varbinary(max), so their
            // values always go as PLP chunks.
            if (kind == K.Str || kind == K.Bin)
            {
                b.UShort(0xFFFF);
                if (kind == K.Str) b.Bytes(Collation);
                return;
            }
            b.Byte(len);
            if (kind == K.Decimal)
            {
                b.Byte(Prec);
                b.Byte(Scale);
            }
        }

        public void WriteValue(TdsBuf b, object v)
        {
            DateTime date = default(DateTime);
            if (v == null || v is DBNull || (kind == K.DateTime && !Functions.ToDate(v, out date)))
            {
                if (kind == K.Str || kind == K.Bin) b.Long(-1);
                else b.Byte(0);
                return;
            }
            switch (kind)
            {
                case K.Int:
                    long l = v is bool ? ((bool)v ? 1 : 0) : v is string ? (long)decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    b.Byte(len);
                    byte[] lb = BitConverter.GetBytes(l);
                    for (int i = 0; i < len; i++) b.Byte(lb[i]);
                    break;
                case K.Bit:
                    b.Byte(1);
                    b.Byte(ToBool(v) ? 1 : 0);
                    break;
                case K.Float:
                    double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    b.Byte(len);
                    if (len == 4) b.Bytes(BitConverter.GetBytes((float)d));
                    else b.Bytes(BitConverter.GetBytes(d));
                    break;
                case K.Money:
                    long cents = (long)Math.Round(ToDec(v) * 10000m);
                    b.Byte(len);
                    if (len == 8) b.Int((int)(cents >> 32));
                    b.Int((int)cents);
                    break;
                case K.Decimal:
                    decimal m = Math.Round(ToDec(v), Math.Min((int)Scale, 28));
                    int[] bits = decimal.GetBits(m);
                    int scale = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger(Math.Abs(m) * Pow10(scale)) * BigInteger.Pow(10, Scale - scale);
                    b.Byte(len);
                    b.Byte(m < 0 ? 0 : 1);
                    byte[] mb = mag.ToByteArray();
                    for (int i = 0; i < len - 1; i++) b.Byte(i < mb.Length ? mb[i] : 0);
                    break;
                case K.DateTime:
                    int days = (date.Date - Base1900).Days;
                    int ticks = (int)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300 * 86400)
                    {
                        days++;
                        ticks = 0;
                    }
                    b.Byte(8);
                    b.Int(days);
                    b.Int(ticks);
                    break;
                case K.Guid:
                    b.Byte(16);
                    b.Bytes(v is Guid ? ((Guid)v).ToByteArray() : v is byte[] ? (byte[])v : Guid.Parse(Convert.ToString(v)).ToByteArray());
                    break;
                default:
                    byte[] data = v as byte[];
                    if (data == null || kind == K.Str) data = kind == K.Str ? Encoding.Unicode.GetBytes(ToStr(v)) : Encoding.UTF8.GetBytes(ToStr(v));
                    b.Long(data.Length);
                    if (data.Length > 0)
                    {
                        b.Int(data.Length);
                        b.Bytes(data);
                    }
                    b.Int(0);
                    break;
            }
        }

        static decimal Pow10(int n)
        {
            decimal r = 1;
            while (n-- > 0) r *= 10;
            return r;
        }

        static bool ToBool(object v)
        {
            string s = v as string;
            if (s == null) return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
            decimal n;
            if (decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) return n != 0;
            return s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        static decimal ToDec(object v)
        {
            if (v is string) return decimal.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1 : 0;
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        static string ToStr(object v)
        {
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is DateTime) return Functions.Format((DateTime)v);
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        // ---------------------------------------------------------------- RPC parameters

        static readonly Encoding Gbk = Encoding.GetEncoding(936);

        /// <summary>One RPC parameter: name, status, TYPE_INFO and value (the types SqlClient sends).</summary>
        public static RpcParam ReadParam(TdsReader r)
        {
            var p = new RpcParam { Name = r.UStr(r.Byte()) };
            byte status = r.Byte();
            p.Output = (status & 1) != 0;
            p.IsDefault = (status & 2) != 0;
            byte type = r.Byte();
            int len;
            switch (type)
            {
                case 0x26: // INTN
                    int max = r.Byte();
                    p.Type = max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 8 ? "bigint" : "int";
                    len = r.Byte();
                    if (len > 0) p.Value = len == 1 ? r.Byte() : len == 2 ? (long)(short)r.UShort() : len == 4 ? r.Int() : (long)r.ULong();
                    break;
                case 0x68: // BITN
                    r.Byte();
                    p.Type = "bit";
                    if (r.Byte() > 0) p.Value = r.Byte() != 0;
                    break;
                case 0x6D: // FLTN
                    r.Byte();
                    p.Type = "float";
                    len = r.Byte();
                    if (len == 4) p.Value = (double)BitConverter.ToSingle(r.Bytes(4), 0);
                    if (len == 8) p.Value = BitConverter.ToDouble(r.Bytes(8), 0);
                    break;
                case 0x6E: // MONEYN
                    r.Byte();
                    p.Type = "money";
                    len = r.Byte();
                    if (len == 4) p.Value = r.Int() / 10000m;
                    if (len == 8)
                    {
                        long hi = r.Int();
                        p.Value = ((hi << 32) | (uint)r.Int()) / 10000m;
                    }
                    break;
                case 0x6F: // DATETIMN
                    r.Byte();
                    p.Type = "datetime";
                    len = r.Byte();
                    if (len == 4) p.Value = Base1900.AddDays(r.UShort()).AddMinutes(r.UShort());
                    if (len == 8) p.Value = Base1900.AddDays(r.Int()).AddTicks((long)Math.Round((uint)r.Int() * (double)TimeSpan.TicksPerSecond / 300));
                    break;
                case 0x24: // GUID
                    r.Byte();
                    p.Type = "uniqueidentifier";
                    if (r.Byte() == 16) p.Value = new Guid(r.Bytes(16));
                    break;
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                    r.Byte();
                    byte prec = r.Byte(), scale = r.Byte();
                    p.Type = "decimal(" + prec + "," + scale + ")";
                    len = r.Byte();
                    if (len > 0)
                    {
                        bool positive = r.Byte() == 1;
                        decimal d = (decimal)r.Unsigned(len - 1) / Pow10(scale);
                        p.Value = positive ? d : -d;
                    }
                    break;
                case 0x28: // DATEN
                    p.Type = "date";
                    if (r.Byte() == 3) p.Value = DateTime.MinValue.AddDays((int)r.Unsigned(3));
                    break;
                case 0x2A: // DATETIME2N
                    byte s2 = r.Byte();
                    p.Type = "datetime2";
                    len = r.Byte();
                    if (len > 0)
                    {
                        long t = (long)r.Unsigned(len - 3) * (long)Math.Pow(10, 7 - s2);
                        p.Value = DateTime.MinValue.AddDays((int)r.Unsigned(3)).AddTicks(t);
                    }
                    break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // (n)(var)char, (var)binary
                    int maxLen = r.UShort();
                    bool chars = type != 0xA5 && type != 0xAD;
                    // The five collation bytes sent with char parameters are skipped. varchar,
                    // char and text values are then always decoded with code page 936, whereas SQL
                    // Server decodes them with the collation the client sent.
                    if (chars) r.Bytes(5);
                    byte[] data;
                    if (maxLen == 0xFFFF)
                    {
                        data = ReadPlp(r);
                    }
                    else
                    {
                        len = r.UShort();
                        data = len == 0xFFFF ? null : r.Bytes(len);
                    }
                    p.Type = type == 0xA7 ? "varchar" : type == 0xAF ? "char" : type == 0xE7 ? "nvarchar" : type == 0xEF ? "nchar" : type == 0xA5 ? "varbinary" : "binary";
                    if (data != null) p.Value = !chars ? (object)data : type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Gbk.GetString(data);
                    break;
                case 0x23: case 0x63: case 0x22: // text, ntext, image
                    r.Int();
                    if (type != 0x22) r.Bytes(5);
                    len = r.Int();
                    p.Type = type == 0x23 ? "text" : type == 0x63 ? "ntext" : "image";
                    if (len >= 0)
                    {
                        byte[] blob = r.Bytes(len);
                        p.Value = type == 0x22 ? (object)blob : type == 0x63 ? Encoding.Unicode.GetString(blob) : Gbk.GetString(blob);
                    }
                    break;
                default:
                    throw new SqlError("Parameter type 0x" + type.ToString("X2") + " is not supported here.");
            }
            return p;
        }

        static byte[] ReadPlp(TdsReader r)
        {
            if (r.ULong() == ulong.MaxValue) return null;
            var m = new MemoryStream();
            int chunk;
            while ((chunk = r.Int()) > 0) m.Write(r.Bytes(chunk), 0, chunk);
            return m.ToArray();
        }
    }
}
