// Part of the plain stand-in for SQL Server (see Program.cs): one TDS client connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One client connection: TDS packets in, token streams out (MS-TDS 7.4).</summary>
    internal sealed class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12, Tabular = 0x04;
        const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;

        readonly TcpClient client;
        readonly Stream s;
        readonly Engine engine;
        // the connection's last identity value, as @@IDENTITY and SCOPE_IDENTITY() give it
        readonly Var identity = new Var { Type = "numeric(38,0)" };
        int packetSize = 4096;
        byte packetId;

        public Session(TcpClient client, Engine engine)
        {
            this.client = client;
            this.engine = engine;
            client.NoDelay = true;
            s = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginReply()); break;
                        case Login7: Login(msg); break;
                        case SqlBatch: Send(Execute(msg, false)); break;
                        case Rpc: Send(Execute(msg, true)); break;
                        // Attention gets a DONE with the attention bit and cancels nothing,
                        // because a request has already run to its end before the next message is
                        // read; SQL Server cancels the running request.
                        case Attention:
                            var b = new TdsBuf();
                            WriteDone(b, Done, DoneAttn, 0, 0);
                            Send(b.ToArray());
                            break;
                        // Any other message type, such as a transaction manager request, closes
                        // the connection; SQL Server answers these.
                        default: return;
                    }
                }
            }
            catch (IOException)
            {
                // the client went away
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>A whole message: packets joined until the one marked end-of-message.</summary>
        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var m = new MemoryStream();
            var h = new byte[8];
            while (true)
            {
                if (!ReadExact(h, 8)) return null;
                type = h[0];
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return null;
                m.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return m.ToArray(); // status bits other than EOM (reset connection) are ignored
            }
        }

        bool ReadExact(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int k = s.Read(b, got, n - got);
                if (k <= 0) return false;
                got += k;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var h = new byte[] { Tabular, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++packetId, 0 };
                s.Write(h, 0, 8);
                s.Write(payload, off, n);
                off += n;
            }
            while (off < payload.Length);
            s.Flush();
        }

        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT = 0, MARS = 0
            var b = new TdsBuf();
            int off = 4 * 5 + 1;
            foreach (var opt in new[] { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 4, 1 } })
            {
                b.Byte(opt[0]);
                b.Byte(off >> 8);
                b.Byte(off);
                b.Byte(0);
                b.Byte(opt[1]);
                off += opt[1];
            }
            b.Byte(0xFF);
            b.Bytes(new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 });
            b.Byte(2);
            b.Byte(0);
            b.Byte(0);
            return b.ToArray();
        }

        /// <summary>
        /// Every login is accepted and only the requested packet size is read from LOGIN7, and the
        /// database is always reported as master, while SQL Server checks the credentials and opens
        /// the database the client asks for.
        /// </summary>
        void Login(byte[] msg)
        {
            int wanted = BitConverter.ToInt32(msg, 8);
            int size = wanted < 512 || wanted > 32767 ? 4096 : wanted;
            var b = new TdsBuf();
            EnvChange(b, 1, "EvreTix", "master");
            var env = new TdsBuf();
            env.Byte(7);
            env.Byte(5);
            env.Bytes(new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 }); // Chinese_PRC_CI_AS: LCID 0x0804, code page 936
            env.Byte(0);
            b.Token(0xE3, env);
            var ack = new TdsBuf();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 13, 0, 0x0F, 0xA1 });
            b.Token(0xAD, ack);
            EnvChange(b, 4, size.ToString(), packetSize.ToString());
            WriteDone(b, Done, 0, 0, 0);
            Send(b.ToArray());
            packetSize = size;
        }

        static void EnvChange(TdsBuf b, int type, string now, string old)
        {
            var env = new TdsBuf();
            env.Byte(type);
            env.BVarChar(now);
            env.BVarChar(old);
            b.Token(0xE3, env);
        }

        /// <summary>Runs a SQL batch or an RPC (sp_executesql or a stored procedure) and builds the reply.</summary>
        byte[] Execute(byte[] msg, bool rpc)
        {
            var r = new TdsReader(msg);
            r.P = r.Int(); // ALL_HEADERS
            var ctx = new Ctx(identity);
            var ps = new List<RpcParam>();
            string error = null, proc = null;
            int errorNumber = 0;
            // One lock on the shared engine runs the requests of all connections one at a time,
            // unlike SQL Server, which runs sessions concurrently.
            lock (engine)
            {
                try
                {
                    if (!rpc)
                    {
                        engine.RunText(ctx, Encoding.Unicode.GetString(msg, r.P, msg.Length - r.P), null, ps);
                    }
                    else
                    {
                        int nameLen = r.UShort();
                        // Of the well-known procedure IDs only 10 (sp_executesql) is known here;
                        // any other, such as sp_prepare or sp_execute, becomes the name "?", while
                        // SQL Server runs them.
                        proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.UStr(nameLen);
                        r.UShort(); // option flags
                        while (r.More && r.Peek() < 0x80) ps.Add(ColType.ReadParam(r));
                        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                            engine.RunText(ctx, (string)ps[0].Value, ps.Count > 1 ? (string)ps[1].Value : null, ps.GetRange(Math.Min(2, ps.Count), Math.Max(0, ps.Count - 2)));
                        else
                            engine.CallProc(ctx, proc, ps);
                    }
                }
                catch (SqlError e)
                {
                    error = e.Message;
                    errorNumber = e.Number;
                }
                catch (Exception e)
                {
                    error = e.Message;
                    errorNumber = 50000;
                }
            }
            if (error != null) Console.Error.WriteLine("error " + errorNumber + ": " + error);
            try
            {
                return Reply(ctx, ps, rpc, error, errorNumber, proc);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return Reply(new Ctx(), ps, rpc, e.Message, 50000, proc);
            }
        }

        static byte[] Reply(Ctx ctx, List<RpcParam> ps, bool rpc, string error, int errorNumber, string proc)
        {
            var b = new TdsBuf();
            for (int i = 0; i < ctx.Out.Count; i++)
            {
                Output o = ctx.Out[i];
                bool last = !rpc && error == null && i == ctx.Out.Count - 1;
                int status = (last ? 0 : DoneMore) | DoneCount;
                byte token = rpc ? DoneInProc : Done;
                if (o.Cols == null)
                {
                    WriteDone(b, token, status, o.Cmd, o.Count);
                    continue;
                }
                b.Byte(0x81); // COLMETADATA
                b.UShort(o.Cols.Count);
                foreach (Col c in o.Cols)
                {
                    b.Int(0);
                    b.UShort(0x0001);
                    c.Type.WriteInfo(b);
                    b.BVarChar(c.Name);
                }
                foreach (object[] row in o.Rows)
                {
                    b.Byte(0xD1); // ROW
                    for (int k = 0; k < row.Length; k++) o.Cols[k].Type.WriteValue(b, row[k]);
                }
                WriteDone(b, token, status, 0xC1, o.Rows.Count);
            }
            if (error != null)
            {
                var e = new TdsBuf();
                e.Int(errorNumber);
                e.Byte(1);
                e.Byte(16);
                e.USVarChar(error);
                e.BVarChar("EVRETIX");
                e.BVarChar(rpc && proc != null && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? proc : "");
                // The line number in the ERROR token is always 1, where SQL Server gives the line
                // of the batch or procedure that raised the error.
                e.Int(1);
                b.Token(0xAA, e);
            }
            if (rpc)
            {
                b.Byte(0x79); // RETURNSTATUS
                b.Int(ctx.Status);
                for (int i = 0; i < ps.Count; i++)
                {
                    RpcParam p = ps[i];
                    Var v;
                    if (!p.Output || error != null) continue;
                    ctx.Vars.TryGetValue(p.Name, out v);
                    ColType type = ColType.FromSql(p.Type);
                    b.Byte(0xAC); // RETURNVALUE
                    b.UShort(i);
                    b.BVarChar(p.Name);
                    b.Byte(1);
                    b.Int(0);
                    b.UShort(0x0001);
                    type.WriteInfo(b);
                    type.WriteValue(b, v != null ? v.Value : null);
                }
                WriteDone(b, DoneProc, error != null ? DoneError : 0, 0, 0);
            }
            else if (error != null || ctx.Out.Count == 0)
            {
                WriteDone(b, Done, error != null ? DoneError : 0, 0, 0);
            }
            return b.ToArray();
        }

        static void WriteDone(TdsBuf b, byte token, int status, int cmd, long count)
        {
            b.Byte(token);
            b.UShort(status);
            b.UShort(cmd);
            b.Long(count);
        }
    }
}
