// STAND-IN FOR SQL SERVER, not part of the product. No SQL Server can be had on these machines, so this small
// server listens on 127.0.0.1 and speaks just enough TDS 7.4 for System.Data.SqlClient: PRELOGIN (no TLS),
// LOGIN7, SQL batches, RPC sp_executesql with typed parameters, transaction-manager requests, result sets,
// DONE tokens with row counts and ERROR tokens. The T-SQL runs on a SQLite file (TSqlEngine.cs); a new file is
// created from the project's Database/*.sql scripts. Each login's database name is its own file beside the
// data file given, so tests can use fresh databases.
//
// Usage: SqlServerStandIn --port 14330 --data path/Pep3Iep.db [--scripts Database]
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Runs a TDS server on the loopback address that answers System.Data.SqlClient connections and
/// passes their T-SQL to TSqlEngine over SQLite files. Main reads the command-line options in
/// pairs, makes sure the default data file exists, and then accepts connections forever, giving
/// each one its own background thread that runs a TdsSession. A session reads whole messages by
/// joining packets until one carries the end-of-message bit, dispatches on the packet type, and
/// answers with a token stream from TokenWriter, split into packets of the negotiated size. Reader
/// decodes RPC parameters, and CreateLock serializes database file creation across sessions.
/// </summary>
public static class Program
{
    private static string _dataFile, _scripts;
    private static readonly object CreateLock = new();

    public static int Main(string[] args)
    {
        int port = 14330;
        _dataFile = "Pep3Iep.db";
        _scripts = Path.Combine(AppContext.BaseDirectory, "Database");
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": _dataFile = Path.GetFullPath(args[i + 1]); break;
                case "--scripts": _scripts = Path.GetFullPath(args[i + 1]); break;
            }
        }
        _dataFile = Path.GetFullPath(_dataFile);
        Directory.CreateDirectory(Path.GetDirectoryName(_dataFile));
        lock (CreateLock) TSqlEngine.CreateIfMissing(_dataFile, _scripts);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data {_dataFile}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>The SQLite file of a database name: the data file itself, or a file of that name beside it.</summary>
    public static string FileFor(string database)
    {
        string file = _dataFile;
        if (!string.IsNullOrEmpty(database) && !string.Equals(database, Path.GetFileNameWithoutExtension(_dataFile), StringComparison.OrdinalIgnoreCase))
            file = Path.Combine(Path.GetDirectoryName(_dataFile), database + ".db");
        lock (CreateLock) TSqlEngine.CreateIfMissing(file, _scripts);
        return file;
    }
}

/// <summary>One client connection.</summary>
public sealed class TdsSession
{
    private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, TransMgr = 0x0E, Attention = 0x06;
    private readonly TcpClient _client;
    private readonly NetworkStream _stream;
    private int _packetSize = 4096;
    private TSqlEngine _engine;
    private string _database;
    private long _transactionId;

    public TdsSession(TcpClient client)
    {
        _client = client;
        _stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (payload == null) break;
                if ((status & 0x18) != 0 && _engine != null) _engine.Reset();
                switch (type)
                {
                    case PreLogin: SendPreLogin(); break;
                    case Login7: HandleLogin(payload); break;
                    case SqlBatch: HandleBatch(payload); break;
                    case Rpc: HandleRpc(payload); break;
                    case TransMgr: HandleTransaction(payload); break;
                    // SQL Server stops the running request when it gets an attention. Here each
                    // session handles its messages one at a time, so a request has already
                    // finished before the attention is read, and only a DONE with the attention
                    // bit (0x0020) is sent back.
                    case Attention:
                        var w = new TokenWriter();
                        w.Done(0xFD, 0x0020, 0, 0);
                        Send(w.ToArray());
                        break;
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        finally
        {
            try { _engine?.Reset(); } catch (Exception) { }
            _engine?.Dispose();
            _client.Close();
        }
    }

    // ---------------------------------------------------------------- packets
    private (byte, byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type = 0, firstStatus = 0;
        bool first = true;
        while (true)
        {
            var header = new byte[8];
            if (!ReadExactly(header)) return (0, 0, null);
            int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
            var data = new byte[length - 8];
            if (!ReadExactly(data)) return (0, 0, null);
            if (first) { type = header[0]; firstStatus = header[1]; first = false; }
            body.Write(data);
            if ((header[1] & 0x01) != 0) return (type, firstStatus, body.ToArray());
        }
    }

    private bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = _stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    private void Send(byte[] payload, byte type = 0x04)
    {
        int max = _packetSize - 8, offset = 0;
        byte packetId = 1;
        do
        {
            int size = Math.Min(max, payload.Length - offset);
            var packet = new byte[size + 8];
            packet[0] = type;
            packet[1] = (byte)(offset + size >= payload.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(size + 8));
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, size);
            _stream.Write(packet);
            offset += size;
        } while (offset < payload.Length);
    }

    // ---------------------------------------------------------------- login
    private void SendPreLogin()
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, MARS, terminator; then the option data.
        var options = new (byte token, byte[] data)[]
        {
            (0x00, new byte[] { 14, 0, 0, 0, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x04, new byte[] { 0x00 })
        };
        var ms = new MemoryStream();
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            ms.WriteByte(token);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length);
            offset += data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, data) in options) ms.Write(data);
        Send(ms.ToArray());
    }

    private void HandleLogin(byte[] p)
    {
        int requested = BitConverter.ToInt32(p, 8);
        int dbOffset = BitConverter.ToUInt16(p, 68), dbLength = BitConverter.ToUInt16(p, 70);
        _database = dbLength > 0 ? Encoding.Unicode.GetString(p, dbOffset, dbLength * 2) : "Pep3Iep";
        var w = new TokenWriter();
        try
        {
            _engine = new TSqlEngine(Program.FileFor(_database));
        }
        catch (Exception ex)
        {
            w.Error(4060, "Cannot open database \"" + _database + "\" requested by the login. " + ex.Message, 11);
            w.Done(0xFD, 0x0002, 0, 0);
            Send(w.ToArray());
            return;
        }
        string size = (requested >= 512 && requested <= 32767 ? requested : 4096).ToString();
        w.EnvChange(1, Encoding.Unicode.GetBytes(_database), Encoding.Unicode.GetBytes("master"), true);
        w.EnvChange(7, new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 }, Array.Empty<byte>(), false);
        w.LoginAck();
        w.EnvChange(4, Encoding.Unicode.GetBytes(size), Encoding.Unicode.GetBytes(size), true);
        w.Done(0xFD, 0, 0, 0);
        Send(w.ToArray());
        _packetSize = int.Parse(size);
    }

    // ---------------------------------------------------------------- requests
    private static int SkipAllHeaders(byte[] p) => (int)BitConverter.ToUInt32(p, 0);

    private void HandleBatch(byte[] p)
    {
        int start = SkipAllHeaders(p);
        string sql = Encoding.Unicode.GetString(p, start, p.Length - start);
        Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), false);
    }

    private void HandleRpc(byte[] p)
    {
        var r = new Reader(p, SkipAllHeaders(p));
        int nameLength = r.UInt16();
        string proc = nameLength == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength);
        r.UInt16(); // option flags
        var values = new List<(string name, object value, bool missing)>();
        while (!r.End)
        {
            string name = r.Unicode(r.Byte());
            byte flags = r.Byte();
            object value = r.TypedValue();
            values.Add((name, value, (flags & 0x02) != 0));
        }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
        {
            var w = new TokenWriter();
            w.Error(2812, $"Could not find stored procedure '{proc}'.", 16);
            w.Done(0xFE, 0x0002, 0, 0);
            Send(w.ToArray());
            return;
        }
        var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        string sql = values[0].value as string ?? "";
        foreach (var v in values.Skip(2))
        {
            if (v.missing)
            {
                var w = new TokenWriter();
                w.Error(8178, $"The parameterized query '{values[1].value}' expects the parameter '{v.name}', which was not supplied.", 16);
                w.Done(0xFE, 0x0002, 0, 0);
                Send(w.ToArray());
                return;
            }
            vars[v.name] = v.value ?? DBNull.Value;
        }
        Execute(sql, vars, true);
    }

    private void Execute(string sql, Dictionary<string, object> vars, bool rpc)
    {
        var w = new TokenWriter();
        byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            _engine.Execute(sql, vars, result =>
            {
                if (result.Rows != null) w.ResultSet(result.Rows);
                w.Done(doneToken, 0x0001 | 0x0010, result.Command, result.Count);
            });
            if (rpc)
            {
                w.ReturnStatus(0);
                w.Done(0xFE, 0, 0, 0);
            }
            else w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception ex)
        {
            int number = ex is SqlError e ? e.Number : 50000;
            w.Error(number, ex.Message, 16);
            if (rpc)
            {
                w.Done(0xFF, 0x0002, 0, 0);
                w.ReturnStatus(-6);
                w.Done(0xFE, 0x0002, 0, 0);
            }
            else w.Done(0xFD, 0x0002, 0, 0);
        }
        Send(w.ToArray());
    }

    private void HandleTransaction(byte[] p)
    {
        var r = new Reader(p, SkipAllHeaders(p));
        int request = r.UInt16();
        var w = new TokenWriter();
        var id = BitConverter.GetBytes(_transactionId);
        try
        {
            switch (request)
            {
                case 5: // TM_BEGIN_XACT
                    _engine.BeginClientTransaction();
                    _transactionId++;
                    w.EnvChange(8, BitConverter.GetBytes(_transactionId), Array.Empty<byte>(), false);
                    break;
                case 7: // TM_COMMIT_XACT
                    _engine.EndClientTransaction(true);
                    w.EnvChange(9, Array.Empty<byte>(), id, false);
                    break;
                case 8: // TM_ROLLBACK_XACT
                    _engine.EndClientTransaction(false);
                    w.EnvChange(10, Array.Empty<byte>(), id, false);
                    break;
                // Only begin, commit and rollback are handled. Other transaction-manager requests
                // that SQL Server accepts, such as save points (9), end here with error 50000.
                default:
                    throw new SqlError(50000, "Unsupported transaction request " + request);
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception ex)
        {
            w.Error(ex is SqlError e ? e.Number : 50000, ex.Message, 16);
            w.Done(0xFD, 0x0002, 0, 0);
        }
        Send(w.ToArray());
    }
}

/// <summary>Reads the values of an RPC request.</summary>
public sealed class Reader
{
    private readonly byte[] _p;
    private int _pos;
    public Reader(byte[] p, int pos) { _p = p; _pos = pos; }
    public bool End => _pos >= _p.Length;
    public byte Byte() => _p[_pos++];
    public int UInt16() { int v = BitConverter.ToUInt16(_p, _pos); _pos += 2; return v; }
    public string Unicode(int chars) { string s = Encoding.Unicode.GetString(_p, _pos, chars * 2); _pos += chars * 2; return s; }
    private byte[] Bytes(int n) { var b = _p.AsSpan(_pos, n).ToArray(); _pos += n; return b; }

    private static readonly DateTime Epoch1900 = new(1900, 1, 1);

    /// <summary>TYPE_INFO then the value.</summary>
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x30: return (int)Byte();                                        // INT1
            case 0x34: return (int)BitConverter.ToInt16(Bytes(2));                // INT2
            case 0x38: return BitConverter.ToInt32(Bytes(4));                     // INT4
            case 0x7F: return BitConverter.ToInt64(Bytes(8));                     // INT8
            case 0x32: return Byte() != 0;                                        // BIT
            case 0x3E: return BitConverter.ToDouble(Bytes(8));                    // FLT8
            case 0x3D: return DateTime8(Bytes(8));                                // DATETIME
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:    // INTN BITN FLTN DATETIMN GUID MONEYN
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Bytes(len);
                return type switch
                {
                    0x26 => len switch { 1 => (object)(int)b[0], 2 => (int)BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6F => len == 4 ? Epoch1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)) : DateTime8(b),
                    0x24 => new Guid(b),
                    _ => len == 4 ? BitConverter.ToInt32(b) / 10000m : (((long)BitConverter.ToInt32(b) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m
                };
            }
            case 0x6A: case 0x6C:                                                 // DECIMALN NUMERICN
            {
                Byte(); Byte();
                byte scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                bool positive = Byte() == 1;
                var mag = new byte[16];
                Array.Copy(Bytes(len - 1), mag, len - 1);
                return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, scale);
            }
            case 0x28:                                                            // DATE
            {
                int len = Byte();
                return len == 0 ? null : DateTime.MinValue.AddDays(Days3(Bytes(3)));
            }
            case 0x2A: case 0x29: case 0x2B:                                      // DATETIME2 TIME DATETIMEOFFSET
            {
                byte scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                var b = Bytes(len);
                int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long units = 0;
                for (int i = timeLen - 1; i >= 0; i--) units = (units << 8) | b[i];
                long ticks = units * (long)Math.Pow(10, 7 - scale);
                if (type == 0x29) return new TimeSpan(ticks);
                var date = DateTime.MinValue.AddDays(Days3(b.AsSpan(timeLen, 3).ToArray())).AddTicks(ticks);
                return type == 0x2B ? date.AddMinutes(BitConverter.ToInt16(b, timeLen + 3)) : date;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:    // (N)VARCHAR (N)CHAR VARBINARY BINARY
            {
                int max = UInt16();
                bool text = type != 0xA5 && type != 0xAD;
                if (text) Bytes(5);
                byte[] data;
                if (max == 0xFFFF) data = Plp();
                else
                {
                    int len = UInt16();
                    data = len == 0xFFFF ? null : Bytes(len);
                }
                if (data == null) return null;
                if (!text) return data;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            default:
                throw new SqlError(8016, $"The incoming request has a parameter of unsupported type 0x{type:X2}.");
        }
    }

    private static int Days3(byte[] b) => b[0] | (b[1] << 8) | (b[2] << 16);

    private static DateTime DateTime8(byte[] b) =>
        Epoch1900.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));

    private byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(_p, _pos);
        _pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = (int)BitConverter.ToUInt32(_p, _pos);
            _pos += 4;
            if (chunk == 0) break;
            ms.Write(_p, _pos, chunk);
            _pos += chunk;
        }
        return ms.ToArray();
    }
}

/// <summary>Writes the tokens of a tabular result.</summary>
public sealed class TokenWriter
{
    private readonly MemoryStream _ms = new();
    private static readonly DateTime Epoch1900 = new(1900, 1, 1);

    public byte[] ToArray() => _ms.ToArray();
    private void B(byte b) => _ms.WriteByte(b);
    private void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    private void I32(int v) => _ms.Write(BitConverter.GetBytes(v));
    private void U64(ulong v) => _ms.Write(BitConverter.GetBytes(v));
    private void BVarchar(string s) { B((byte)s.Length); _ms.Write(Encoding.Unicode.GetBytes(s)); }
    private void UsVarchar(string s) { U16(s.Length); _ms.Write(Encoding.Unicode.GetBytes(s)); }

    public void Done(byte token, int status, int command, long count)
    {
        B(token); U16(status); U16(command); U64((ulong)count);
    }

    public void ReturnStatus(int value) { B(0x79); I32(value); }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue, bool unicode)
    {
        int div = unicode ? 2 : 1;
        B(0xE3);
        U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
        B(type);
        B((byte)(newValue.Length / div)); _ms.Write(newValue);
        B((byte)(oldValue.Length / div)); _ms.Write(oldValue);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        B(0xAD);
        U16(1 + 4 + 1 + prog.Length * 2 + 4);
        B(1);
        B(0x74); B(0x00); B(0x00); B(0x04);
        BVarchar(prog);
        B(14); B(0); B(0); B(0);
    }

    public void Error(int number, string message, byte severity)
    {
        if (message.Length > 4000) message = message.Substring(0, 4000);
        const string server = "SqlServerStandIn";
        B(0xAA);
        U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        I32(number); B(1); B(severity);
        UsVarchar(message);
        BVarchar(server);
        BVarchar("");
        I32(1);
    }

    public void ResultSet(ResultSet rs)
    {
        B(0x81);
        U16(rs.Columns.Count);
        foreach (var c in rs.Columns)
        {
            I32(0);      // user type
            U16(0x0001); // nullable
            switch (c.SqlType)
            {
                case "INT": B(0x26); B(4); break;
                case "BIGINT": B(0x26); B(8); break;
                case "BIT": B(0x68); B(1); break;
                case "FLOAT": B(0x6D); B(8); break;
                case "DECIMAL": B(0x6A); B(17); B(38); B(c.Scale); break;
                case "DATETIME": B(0x6F); B(8); break;
                case "VARBINARY": B(0xA5); U16(0xFFFF); break;
                default: B(0xE7); U16(0xFFFF); _ms.Write(new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 }); break;
            }
            BVarchar(c.Name);
        }
        foreach (var row in rs.Rows)
        {
            B(0xD1);
            for (int i = 0; i < row.Length; i++) Value(rs.Columns[i], row[i]);
        }
    }

    private void Value(ResultColumn c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.SqlType)
        {
            case "INT": if (isNull) B(0); else { B(4); I32((int)v); } break;
            case "BIGINT": if (isNull) B(0); else { B(8); _ms.Write(BitConverter.GetBytes((long)v)); } break;
            case "BIT": if (isNull) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
            case "FLOAT": if (isNull) B(0); else { B(8); _ms.Write(BitConverter.GetBytes((double)v)); } break;
            case "DECIMAL":
                if (isNull) { B(0); break; }
                decimal d = (decimal)v;
                decimal unscaled = Math.Round(Math.Abs(d), c.Scale);
                for (int s = 0; s < c.Scale; s++) unscaled *= 10;
                int[] bits = decimal.GetBits(decimal.Truncate(unscaled));
                B(17); B(d < 0 ? (byte)0 : (byte)1);
                I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                break;
            case "DATETIME":
                if (isNull) { B(0); break; }
                var dt = (DateTime)v;
                int days = (dt.Date - Epoch1900).Days;
                uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 3 / 10);
                B(8); I32(days); _ms.Write(BitConverter.GetBytes(ticks));
                break;
            default:
                if (isNull) { U64(ulong.MaxValue); break; }
                byte[] data = c.SqlType == "VARBINARY" ? (byte[])v : Encoding.Unicode.GetBytes((string)v);
                U64((ulong)data.Length);
                if (data.Length > 0) { I32(data.Length); _ms.Write(data); }
                I32(0);
                break;
        }
    }
}
