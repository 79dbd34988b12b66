// Stand-in for Microsoft SQL Server (2008 or later), which this Linux machine lacks.
// A small TDS 7.x server on 127.0.0.1 that Mono's System.Data.SqlClient reaches unchanged with SQL Server
// authentication: PRELOGIN (no TLS), LOGIN7 for one user and password, SQL batches, RPC calls of stored
// procedures (INT, NVARCHAR incl. MAX, table-valued parameters) and transaction-manager requests.
// Each database is a SQLite file <name>.db in the data folder; TSql.cs runs the T-SQL the project sends.
// Usage: mono SqlServerStandIn.exe <port> <user> <password> <data folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Program
{
    static void Main(string[] a)
    {
        if (a.Length != 4) { Console.Error.WriteLine("usage: SqlServerStandIn <port> <user> <password> <data folder>"); Environment.Exit(2); }
        string dir = Path.GetFullPath(a[3]);
        Directory.CreateDirectory(dir);
        var l = new TcpListener(IPAddress.Loopback, int.Parse(a[0]));
        l.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + a[0] + ", data in " + dir);
        while (true)
        {
            var c = l.AcceptTcpClient();
            new Thread(() => new Session(c, a[1], a[2], dir).Run()) { IsBackground = true }.Start();
        }
    }
}

class SqlErr : Exception
{
    public readonly int Num, Cls;
    public SqlErr(int num, string msg, int cls = 16) : base(msg) { Num = num; Cls = cls; }
}

class Tvp { public int Cols; public List<object[]> Rows = new List<object[]>(); }

partial class Session
{
    static readonly byte[] Coll = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient tcp;
    readonly Stream ns;
    readonly string user, pass, dir;
    readonly MemoryStream o = new MemoryStream();
    readonly BinaryWriter w;
    int packetSize = 4096, txId;
    byte packetId;
    string loginDb;

    public Session(TcpClient c, string u, string p, string d)
    {
        tcp = c; ns = c.GetStream(); user = u; pass = p; dir = d; w = new BinaryWriter(o);
    }

    public void Run()
    {
        try
        {
            using (tcp)
                for (byte[] m; (m = Read(out int type, out int status)) != null; Flush())
                {
                    var r = new BinaryReader(new MemoryStream(m));
                    if (type == 1 || type == 3 || type == 0x0E) r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
                    if ((status & 0x18) != 0) Reset((status & 0x08) != 0);
                    switch (type)
                    {
                        // Unlike a real SQL Server, which supports encryption, this stub never
                        // takes part in a TLS handshake, so LOGIN7 and all later traffic travel in
                        // clear.
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(m)) { Flush(); return; } break;
                        case 0x01: Request(0xFD, () => Batch(Encoding.Unicode.GetString(r.ReadBytes(m.Length)))); break;
                        case 0x03: Rpc(r); break;
                        case 0x0E: Request(0xFD, () => Tm(r.ReadUInt16())); break;
                        // An attention gets only a DONE with the attention bit. Nothing is
                        // cancelled, since each request is answered before the next packet is
                        // read, whereas a real SQL Server stops the running request.
                        case 0x06: Done(0xFD, 0x20, 0, 0); break;
                        default: throw new IOException("unexpected TDS packet type " + type);
                    }
                }
        }
        catch (Exception e) { Console.Error.WriteLine("connection ended: " + e.Message); }
        finally { con?.Dispose(); }
    }

    byte[] Read(out int type, out int status)
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        type = status = 0;
        do
        {
            if (!Fill(h)) return null;
            type = h[0]; status |= h[1];
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(b)) return null;
            ms.Write(b, 0, b.Length);
        } while ((h[1] & 1) == 0);
        return ms.ToArray();
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = ns.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Flush()
    {
        byte[] d = o.ToArray();
        o.SetLength(0);
        for (int p = 0; p < d.Length;)
        {
            int n = Math.Min(packetSize - 8, d.Length - p);
            ns.Write(new byte[] { 4, (byte)(p + n == d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++packetId, 0 }, 0, 8);
            ns.Write(d, p, n);
            p += n;
        }
    }

    void PreLogin()
    {
        // VERSION 10.50.1600, ENCRYPTION = NOT_SUP, INSTOPT = 0, MARS = off
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 10, 50, 0x06, 0x40, 0, 0, 2, 0, 0 });
    }

    bool Login(byte[] m)
    {
        Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        var pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
        for (int i = 0, at = BitConverter.ToUInt16(m, 44); i < pw.Length; i++)
        {
            int b = m[at + i] ^ 0xA5;
            pw[i] = (byte)(b << 4 | b >> 4);
        }
        string u = field(40), db = field(68);
        if (db == "") db = "master";
        string fail = "Login failed for user '" + u + "'.";
        // Only the single user and password from the command line are accepted: the name is
        // compared ignoring case and the password exactly. A real SQL Server checks its own set of
        // logins.
        if (!u.Equals(user, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != pass)
            Error(18456, 14, fail);
        else if (!Open(db))
        {
            Error(4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
            Error(18456, 14, fail);
        }
        else
        {
            loginDb = this.db;
            uint v = BitConverter.ToUInt32(m, 4);
            const string prog = "SqlServerStandIn";
            w.Write((byte)0xAD); w.Write((ushort)(10 + prog.Length * 2)); w.Write((byte)1);
            w.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
            w.Write(BV(prog)); w.Write(new byte[] { 10, 50, 0x06, 0x40 });
            Env(1, BV(this.db), BV("master"));
            Env(7, BB(Coll), BB());
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            Env(4, BV(packetSize.ToString()), BV("4096"));
            Done(0xFD, 0, 0, 0);
            return true;
        }
        Done(0xFD, 2, 0, 0);
        return false;
    }

    void Reset(bool rollback)
    {
        if (rollback && tran > 0) Rollback();
        nocount = xactAbort = false;
        if (!db.Equals(loginDb)) Open(loginDb);
        Env(18, BB(), BB());
    }

    /// <summary>
    /// Only begin, commit and rollback requests are handled. Any other kind, such as a savepoint,
    /// raises error 50000 here, while a real SQL Server carries it out.
    /// </summary>
    void Tm(int kind)
    {
        if (kind == 5) { Begin(); Env(8, BB(BitConverter.GetBytes((long)++txId)), BB()); }
        else if (kind == 7 || kind == 8)
        {
            if (kind == 7) Commit(); else Rollback();
            if (tran == 0) Env((byte)(kind + 2), BB(), BB(BitConverter.GetBytes((long)txId)));
        }
        else throw new SqlErr(50000, "Transaction request " + kind + " is not supported by the stand-in.");
    }

    // One request: its statements' tokens, then a final DONE (DONEPROC after RETURNSTATUS for a procedure).
    void Request(byte tok, Action a)
    {
        doneTok = tok == 0xFE ? (byte)0xFF : (byte)0xFD;
        ushort st = 0;
        try { a(); }
        catch (Ret) { }
        catch (Exception e)
        {
            string msg = e.Message.Trim();
            var x = e as SqlErr ?? new SqlErr(50000, msg.Substring(msg.LastIndexOf('\n') + 1));
            Console.Error.WriteLine("error " + x.Num + ": " + x.Message);
            Error(x.Num, x.Cls, x.Message);
            st = 2;
        }
        if (tok == 0xFE) { w.Write((byte)0x79); w.Write(st == 0 ? 0 : -6); }
        Done(tok, st, 0, 0);
    }

    void Rpc(BinaryReader r)
    {
        string name = null;
        var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Request(0xFE, () =>
        {
            int n = r.ReadUInt16();
            // Calls by procedure id, such as sp_executesql, are refused with error 50000 here,
            // unlike on a real SQL Server.
            if (n == 0xFFFF) throw new SqlErr(50000, "Special procedure " + r.ReadUInt16() + " is not supported by the stand-in.");
            name = Encoding.Unicode.GetString(r.ReadBytes(n * 2));
            r.ReadUInt16();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string p = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                args[p] = Value(r, Type(r));
            }
            CallProc(name, args);
        });
    }

    // TYPE_INFO of a parameter or TVP column: (type, max length, TVP column types)
    Tuple<byte, int, List<object>> Type(BinaryReader r)
    {
        // Parameters of any type but INTN, NVARCHAR and table-valued raise error 50000 in this
        // stub. A real SQL Server accepts the other TDS types too.
        byte id = r.ReadByte();
        int len = 0;
        var cols = new List<object>();
        if (id == 0x26) len = r.ReadByte();                               // INTN
        else if (id == 0xE7) { len = r.ReadUInt16(); r.ReadBytes(5); }    // NVARCHAR (0xFFFF: MAX, sent as PLP)
        else if (id == 0xF3)                                              // TVP
        {
            for (int i = 0; i < 3; i++) r.ReadBytes(r.ReadByte() * 2);   // db, schema, type name
            int n = r.ReadUInt16();
            for (int i = 0; i < n && n != 0xFFFF; i++)
            {
                r.ReadBytes(6);                                           // user type, flags
                cols.Add(Type(r));
                r.ReadBytes(r.ReadByte() * 2);                            // column name
            }
            for (byte t; (t = r.ReadByte()) != 0;) r.ReadBytes(r.ReadUInt16() * (t == 0x10 ? 3 : 2)); // ORDER_UNIQUE, COLUMN_ORDERING
        }
        else throw new SqlErr(50000, "Parameter type 0x" + id.ToString("X2") + " is not supported by the stand-in.");
        return Tuple.Create(id, len, cols);
    }

    object Value(BinaryReader r, Tuple<byte, int, List<object>> t)
    {
        if (t.Item1 == 0x26)
        {
            int n = r.ReadByte();
            return n == 0 ? null : n == 1 ? r.ReadByte() : n == 2 ? r.ReadInt16() : n == 4 ? r.ReadInt32() : (object)r.ReadInt64();
        }
        if (t.Item1 == 0xE7)
        {
            byte[] b;
            if (t.Item2 == 0xFFFF)
            {
                if (r.ReadUInt64() == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (int c; (c = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(c), 0, c);
                b = ms.ToArray();
            }
            else
            {
                int n = r.ReadUInt16();
                if (n == 0xFFFF) return null;
                b = r.ReadBytes(n);
            }
            return Encoding.Unicode.GetString(b);
        }
        var tv = new Tvp { Cols = t.Item3.Count };
        while (r.ReadByte() == 1)
        {
            var row = new object[tv.Cols];
            for (int i = 0; i < row.Length; i++) row[i] = Value(r, (Tuple<byte, int, List<object>>)t.Item3[i]);
            tv.Rows.Add(row);
        }
        return tv;
    }

    static byte[] BV(string s) { var b = new byte[1 + s.Length * 2]; b[0] = (byte)s.Length; Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1); return b; }

    static byte[] BB(byte[] v = null) { v = v ?? new byte[0]; var b = new byte[v.Length + 1]; b[0] = (byte)v.Length; v.CopyTo(b, 1); return b; }

    void Env(byte type, byte[] nv, byte[] ov) { w.Write((byte)0xE3); w.Write((ushort)(1 + nv.Length + ov.Length)); w.Write(type); w.Write(nv); w.Write(ov); }

    void Done(byte tok, ushort status, ushort cmd, long n) { w.Write(tok); w.Write(status); w.Write(cmd); w.Write(n); }

    void Error(int num, int cls, string msg)
    {
        const string srv = "SqlServerStandIn";
        w.Write((byte)0xAA); w.Write((ushort)(14 + (msg.Length + srv.Length) * 2));
        w.Write(num); w.Write((byte)1); w.Write((byte)cls);
        w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
        w.Write(BV(srv)); w.Write((byte)0); w.Write(1);
    }

    // A result set: COLMETADATA and ROWs. Column kinds: i int, l bigint, f float, d datetime, s nvarchar(max).
    void Rows(string[] names, char[] kinds, List<object[]> rows)
    {
        w.Write((byte)0x81); w.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            w.Write(0); w.Write((ushort)1);
            char k = kinds[i];
            if (k == 's') { w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Coll); }
            else { w.Write(k == 'f' ? (byte)0x6D : k == 'd' ? (byte)0x6F : (byte)0x26); w.Write((byte)(k == 'i' ? 4 : 8)); }
            w.Write(BV(names[i]));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i] is DBNull ? null : row[i];
                char k = kinds[i];
                if (k == 's')
                {
                    if (v == null) { w.Write(ulong.MaxValue); continue; }
                    byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v));
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
                else if (v == null) w.Write((byte)0);
                else if (k == 'i') { w.Write((byte)4); w.Write(Convert.ToInt32(v)); }
                else if (k == 'l') { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                else if (k == 'f') { w.Write((byte)8); w.Write(Convert.ToDouble(v)); }
                else
                {
                    var d = Convert.ToDateTime(v);
                    w.Write((byte)8); w.Write((d.Date - new DateTime(1900, 1, 1)).Days); w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                }
            }
        }
    }
}
