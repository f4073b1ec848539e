// Stand-in for Microsoft SQL Server (database OVNAK12), used because SQL Server cannot be had on these
// machines; it is not part of almeFen. It listens on 127.0.0.1 and speaks the part of TDS 7.4 that the
// SqlClient uses: PRELOGIN without encryption, LOGIN7 (any login is accepted), SQL batches, RPC
// sp_executesql and attention. The data lives in SQLite, and TSql.cs runs the T-SQL sent.
// Usage: SqlServer PORT DATABASE-FILE [SCRIPT.sql ...]
using System.Net;
using System.Net.Sockets;
using System.Text;

// All clients share the one TSql instance, whose Execute locks its single SQLite connection, so
// batches from different connections run one after another, whereas SQL Server runs sessions side
// by side.
var database = new TSql(args[1]);
foreach (var script in args.Skip(2))
    database.RunScript(File.ReadAllText(script));
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsConnection(client, database).Run()) { IsBackground = true }.Start();
}

/// <summary>One client connection: reads TDS messages and answers each one.</summary>
class TdsConnection
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly TSql database;

    public TdsConnection(TcpClient client, TSql database)
    {
        this.client = client;
        this.database = database;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte[] data))
            {
                switch (type)
                {
                    case 0x12: Send(PreLogin()); break;
                    case 0x10: Send(Login()); break;
                    case 0x01: Send(Execute(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), new(StringComparer.OrdinalIgnoreCase), false)); break;
                    case 0x03: Send(Rpc(data)); break;
                    case 0x06: Send(Done(0xFD, 0x20, 0, 0)); break;
                    default: Console.Error.WriteLine("Unsupported TDS message type " + type); return;
                }
            }
        }
        catch (IOException) { }
        finally { client.Close(); }
    }

    bool ReadMessage(out byte type, out byte[] data)
    {
        var message = new MemoryStream();
        type = 0;
        data = null;
        while (true)
        {
            var header = ReadExactly(8);
            if (header == null) return false;
            type = header[0];
            var body = ReadExactly((header[2] << 8 | header[3]) - 8);
            if (body == null) return false;
            message.Write(body);
            if ((header[1] & 0x01) != 0) break;
        }
        data = message.ToArray();
        return true;
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return null;
            read += n;
        }
        return buffer;
    }

    /// <summary>Sends one tabular-result message, cut into packets of the negotiated size.</summary>
    void Send(byte[] payload)
    {
        byte id = 1;
        for (int offset = 0; offset == 0 || offset < payload.Length; offset += PacketSize - 8)
        {
            int length = Math.Min(PacketSize - 8, payload.Length - offset);
            bool last = offset + length >= payload.Length;
            var packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = id++;
            Array.Copy(payload, offset, packet, 8, length);
            stream.Write(packet);
        }
    }

    static int Headers(byte[] data) => BitConverter.ToInt32(data, 0);

    static byte[] PreLogin()
    {
        // Options VERSION, ENCRYPTION (not supported), INSTOPT and MARS, then their data.
        byte[] options = { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF };
        byte[] values = { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 };
        return options.Concat(values).ToArray();
    }

    static byte[] Login()
    {
        var w = new Tokens();
        // The LOGIN7 body is never read, so the database change always reports OVNAK12 whatever
        // database the client named; SQL Server switches to the database the login asks for and
        // fails the login if it cannot open it.
        w.EnvChange(1, BVarChar("OVNAK12"), BVarChar("master"));
        w.EnvChange(7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
        // The packet size is always 4096 in both directions, where SQL Server answers with the
        // size the client asked for in LOGIN7.
        w.EnvChange(4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        var ack = new Tokens();
        ack.Byte(1);
        ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Bytes(BVarChar("Microsoft SQL Server"));
        ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Byte(0xAD);
        w.UShort(ack.Length);
        w.Bytes(ack.ToArray());
        return w.ToArray().Concat(Done(0xFD, 0, 0, 0)).ToArray();
    }

    static byte[] BVarChar(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();

    static byte[] Done(byte token, ushort status, ushort command, long count)
    {
        var w = new Tokens();
        w.Byte(token);
        w.UShort(status);
        w.UShort(command);
        w.Long(count);
        return w.ToArray();
    }

    /// <summary>An RPC call of sp_executesql: the statement, its declarations, then the values.</summary>
    byte[] Rpc(byte[] data)
    {
        var r = new BinaryReader(new MemoryStream(data));
        r.BaseStream.Position = Headers(data);
        int nameLength = r.ReadUInt16();
        if (nameLength == 0xFFFF) r.ReadUInt16();
        else r.ReadBytes(nameLength * 2);
        r.ReadUInt16();
        var values = new List<(string Name, TSql.Variable Value)>();
        while (r.BaseStream.Position < data.Length && data[r.BaseStream.Position] != 0x80 && data[r.BaseStream.Position] != 0xFF)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add((name, ReadValue(r)));
        }
        var variables = new Dictionary<string, TSql.Variable>(StringComparer.OrdinalIgnoreCase);
        // The second value, the parameter declarations, is skipped, so each parameter keeps the
        // type its RPC value arrived with; SQL Server converts every value to the type declared
        // for it and sends back parameters declared OUTPUT.
        foreach (var (name, value) in values.Skip(2))
            variables[name] = value;
        return Execute((string)values[0].Value.Value, variables, true);
    }

    static TSql.Variable ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26:  // INTN
            case 0x68:  // BITN
                r.ReadByte();
                int length = r.ReadByte();
                long? number = length switch { 0 => null, 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
                return new TSql.Variable(type == 0x68 ? "bit" : length == 8 ? "bigint" : "int", 0, number);
            case 0xE7:  // NVARCHAR
            case 0xEF:  // NCHAR
                bool plp = r.ReadUInt16() == 0xFFFF;
                r.ReadBytes(5);
                return new TSql.Variable("nvarchar", -1, plp ? ReadPlp(r) : ReadText(r, r.ReadUInt16(), 0xFFFF));
            case 0x63:  // NTEXT
                r.ReadInt32();
                r.ReadBytes(5);
                return new TSql.Variable("nvarchar", -1, ReadText(r, r.ReadInt32(), -1));
            default:
                throw new NotSupportedException("Unsupported parameter type " + type);
        }
    }

    static string ReadText(BinaryReader r, int length, int nullLength) =>
        length == nullLength ? null : Encoding.Unicode.GetString(r.ReadBytes(length));

    static string ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var text = new MemoryStream();
        for (int chunk = r.ReadInt32(); chunk != 0; chunk = r.ReadInt32())
            text.Write(r.ReadBytes(chunk));
        return Encoding.Unicode.GetString(text.ToArray());
    }

    /// <summary>Runs a batch and writes its results; a procedure call ends with its return status.</summary>
    byte[] Execute(string sql, Dictionary<string, TSql.Variable> variables, bool procedure)
    {
        var w = new Tokens();
        byte done = procedure ? (byte)0xFF : (byte)0xFD;
        ushort status = 0;
        foreach (var outcome in database.Execute(sql, variables))
        {
            if (outcome.Error != null)
            {
                w.Error(outcome.Error);
                status = 0x02;
                break;
            }
            if (outcome.Columns != null)
            {
                w.Results(outcome, Collation);
                w.Bytes(Done(done, 0x11, 0xC1, outcome.Rows.Count));
            }
            else
                w.Bytes(Done(done, 0x11, outcome.Command, outcome.Count));
        }
        if (procedure)
        {
            w.Byte(0x79);
            w.Int(0);
            w.Bytes(Done(0xFE, status, 0xE0, 0));
        }
        else
            w.Bytes(Done(0xFD, status, 0, 0));
        return w.ToArray();
    }
}

/// <summary>Writes TDS tokens in the little-endian order the protocol uses.</summary>
class Tokens
{
    readonly MemoryStream buffer = new();
    readonly BinaryWriter w;

    public Tokens() => w = new BinaryWriter(buffer);
    public int Length => (int)buffer.Length;
    public byte[] ToArray() => buffer.ToArray();
    public void Byte(byte value) => w.Write(value);
    public void Bytes(byte[] value) => w.Write(value);
    public void UShort(int value) => w.Write((ushort)value);
    public void Int(int value) => w.Write(value);
    public void Long(long value) => w.Write(value);
    void UsVarChar(string text) { UShort(text.Length); Bytes(Encoding.Unicode.GetBytes(text)); }
    void BVarChar(string text) { Byte((byte)text.Length); Bytes(Encoding.Unicode.GetBytes(text)); }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UShort(1 + newValue.Length + oldValue.Length);
        Byte(type);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Error(TSql.SqlError error)
    {
        var e = new Tokens();
        e.Int(error.Number);
        e.Byte(1);
        e.Byte(16);
        e.UsVarChar(error.Message);
        e.BVarChar("OVNAK12");
        e.BVarChar("");
        // The error line is always 1, whereas SQL Server reports the line of the batch where the
        // error arose.
        e.Int(1);
        Byte(0xAA);
        UShort(e.Length);
        Bytes(e.ToArray());
    }

    /// <summary>COLMETADATA and one ROW token a row, in the types TSql chose for the columns.</summary>
    public void Results(TSql.Outcome result, byte[] collation)
    {
        Byte(0x81);
        UShort(result.Columns.Count);
        foreach (var (name, type) in result.Columns)
        {
            Int(0);
            UShort(0x01);
            switch (type)
            {
                // Every text column is described as nvarchar(4000) with the server collation,
                // whatever length it was declared with; SQL Server reports the declared length and
                // sends nvarchar(max) in partial-length form.
                case "nvarchar": Byte(0xE7); UShort(8000); Bytes(collation); break;
                case "int": Byte(0x26); Byte(4); break;
                case "bigint": Byte(0x26); Byte(8); break;
                case "bit": Byte(0x68); Byte(1); break;
                case "money": Byte(0x6E); Byte(8); break;
                default: Byte(0x6D); Byte(8); break;
            }
            BVarChar(name);
        }
        foreach (var row in result.Rows)
        {
            Byte(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object value = row[i];
                switch (result.Columns[i].Type)
                {
                    case "nvarchar":
                        if (value == null) UShort(0xFFFF);
                        else { var bytes = Encoding.Unicode.GetBytes((string)value); UShort(bytes.Length); Bytes(bytes); }
                        break;
                    case "int": if (value == null) Byte(0); else { Byte(4); Int((int)(long)value); } break;
                    case "bigint": if (value == null) Byte(0); else { Byte(8); Long((long)value); } break;
                    case "bit": if (value == null) Byte(0); else { Byte(1); Byte((byte)(long)value); } break;
                    case "money":
                        if (value == null) Byte(0);
                        else
                        {
                            long money = (long)Math.Round((decimal)value * 10000);
                            Byte(8);
                            Int((int)(money >> 32));
                            Int((int)money);
                        }
                        break;
                    default: if (value == null) Byte(0); else { Byte(8); w.Write((double)value); } break;
                }
            }
        }
    }
}
