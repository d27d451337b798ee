// Stand-in for SQL Server, which these machines cannot have: a plain TDS server on 127.0.0.1 that
// answers only what DataAccess sends (the login, the sys.databases query and the DBCC DBINFO call
// of GetLastKnownGood) from the login and databases of a catalog file. No TLS, no Windows login.
// Start by hand: mono SqlServerStandIn.exe <port> <catalog file>; tests call Start in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class Server
    {
        private const string DatabasesQuery = "SELECT name FROM sys.databases WHERE is_read_only = 0 AND source_database_id is NULL";
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };    // Latin1_General, case-insensitive.

        private class Database
        {
            public string Name, SnapshotOf, LastKnownGood;
            public bool ReadOnly;
        }

        private readonly string login, password;
        private readonly List<Database> databases = new List<Database>();
        private TcpListener listener;

        public static void Main(string[] args)
        {
            int port = new Server(args[1]).Start(int.Parse(args[0]));
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(string catalogFile)
        {
            foreach (string line in File.ReadAllLines(catalogFile))
            {
                string[] field = line.Split(new[] { ' ' }, 5);
                if (field[0] == "login")
                {
                    login = field[1];
                    password = field[2];
                }
                else if (field[0] == "database")
                {
                    databases.Add(new Database
                    {
                        Name = field[1],
                        ReadOnly = field[2] == "1",
                        SnapshotOf = field[3] == "-" ? null : field[3],
                        LastKnownGood = field[4] == "-" ? null : field[4]
                    });
                }
            }
        }

        /// <summary>
        /// Listen on 127.0.0.1 (port 0 takes a free one) and serve each connection on its own thread.
        /// </summary>
        /// <returns>The port listened on.</returns>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve(TcpClient client)
        {
            string currentDatabase = "master";
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte type;
                        byte[] message = ReadMessage(stream, out type);
                        var reply = new BinaryWriter(new MemoryStream());
                        if (type == 0x12)       // PRELOGIN: VERSION 15.0.2000, ENCRYPTION not supported.
                            reply.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
                        else if (type == 0x10)  // LOGIN7
                            currentDatabase = Login(message, reply) ?? currentDatabase;
                        else if (type == 0x01)  // SQL_BATCH
                            Batch(message, reply);
                        else if (type == 0x03)  // RPC
                            Rpc(message, currentDatabase, reply);
                        else
                            NotServed("TDS message type " + type, reply);
                        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
                catch (IOException)
                {
                    // The client dropped the connection.
                }
            }
        }

        /// <returns>The login's initial database, or null where the login is refused.</returns>
        private string Login(byte[] message, BinaryWriter reply)
        {
            string user = Text(message, BitConverter.ToUInt16(message, 40), 2 * BitConverter.ToUInt16(message, 42));
            int at = BitConverter.ToUInt16(message, 44);
            byte[] pwd = new byte[2 * BitConverter.ToUInt16(message, 46)];
            for (int i = 0; i < pwd.Length; i++)
            {
                int b = message[at + i] ^ 0xA5;
                pwd[i] = (byte)(b << 4 | b >> 4);
            }
            if (user != login || Encoding.Unicode.GetString(pwd) != password)
            {
                Error(18456, 14, "Login failed for user '" + user + "'.", reply);
                return null;
            }
            Token(0xE3, reply, w => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
            Token(0xAD, reply, w =>
            {
                w.Write((byte)1);
                w.Write(new byte[] { 0x74, 0, 0, 4 });
                BVarChar("SQL Server stand-in", w);
                w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            Done(0, 0, reply);
            // Unlike SQL Server, which refuses a login whose initial database does not exist, this
            // stub accepts any name here. A wrong name only shows up later, as error 2520 on the
            // RPC.
            string database = Text(message, BitConverter.ToUInt16(message, 68), 2 * BitConverter.ToUInt16(message, 70));
            return database == "" ? "master" : database;
        }

        private void Batch(byte[] message, BinaryWriter reply)
        {
            int at = BitConverter.ToInt32(message, 0);      // past ALL_HEADERS
            // SQL Server runs any batch, but this stub answers only the exact DatabasesQuery text,
            // after trimming. Every other batch gets error 50000.
            if (Text(message, at, message.Length - at).Trim() != DatabasesQuery)
            {
                NotServed("this batch", reply);
                return;
            }
            Rows(new[] { "name" }, databases.Where(d => !d.ReadOnly && d.SnapshotOf == null).Select(d => new[] { d.Name }), reply);
        }

        /// <summary>
        /// GetLastKnownGood's sp_executesql call: the statement, its declaration and @dbName.
        /// </summary>
        private void Rpc(byte[] message, string currentDatabase, BinaryWriter reply)
        {
            int at = BitConverter.ToInt32(message, 0);
            var values = new List<string>();
            if (BitConverter.ToUInt16(message, at) == 0xFFFF && BitConverter.ToUInt16(message, at + 2) == 10)
            {
                for (at += 6; at < message.Length && message[at + 2 + 2 * message[at]] == 0xE7; )
                {
                    at += 1 + 2 * message[at] + 2 + 2 + 5;    // name, status and type, maximum length, collation
                    int length = BitConverter.ToUInt16(message, at);
                    values.Add(length == 0xFFFF ? null : Text(message, at + 2, length));
                    at += 2 + (length == 0xFFFF ? 0 : length);
                }
            }
            // Only an sp_executesql call with exactly three parameters, whose statement contains
            // both fragments, is served. SQL Server would execute any RPC.
            if (values.Count != 3 || at != message.Length || !values[0].Contains("DBCC DBINFO(@dbName)WITH TABLERESULTS")
                || !values[0].Contains("WHERE Field = 'dbi_dbccLastKnownGood'"))
            {
                NotServed("this RPC", reply);
                return;
            }
            string name = String.IsNullOrEmpty(values[2]) ? currentDatabase : values[2];
            Database database = databases.FirstOrDefault(d => String.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            if (database == null)
            {
                Error(2520, 16, "Could not find database '" + name + "'. The database either does not exist, or was dropped before a statement tried to use it.", reply);
                return;
            }
            var rows = new List<string[]>();
            if (database.LastKnownGood != null)
                rows.Add(new[] { "DBINFO STRUCTURE:", "DBINFO @0x0", "dbi_dbccLastKnownGood", database.LastKnownGood });
            Rows(new[] { "ParentObject", "Object", "Field", "Value" }, rows, reply);
        }

        private static void NotServed(string what, BinaryWriter reply)
        {
            Error(50000, 16, "The SQL Server stand-in does not serve " + what + ".", reply);
        }

        /// <summary>
        /// COLMETADATA of NVARCHAR(128) columns, a ROW each, and DONE with the count.
        /// </summary>
        private static void Rows(string[] columns, IEnumerable<string[]> rows, BinaryWriter reply)
        {
            reply.Write((byte)0x81);
            reply.Write((ushort)columns.Length);
            foreach (string column in columns)
            {
                reply.Write(0);                 // user type
                reply.Write((ushort)1);         // nullable
                reply.Write((byte)0xE7);
                reply.Write((ushort)256);
                reply.Write(Collation);
                BVarChar(column, reply);
            }
            int count = 0;
            foreach (string[] row in rows)
            {
                reply.Write((byte)0xD1);
                foreach (string value in row)
                {
                    reply.Write((ushort)(2 * value.Length));
                    reply.Write(Encoding.Unicode.GetBytes(value));
                }
                count++;
            }
            Done(0x10, count, reply);
        }

        private static void Error(int number, byte severity, string text, BinaryWriter reply)
        {
            Token(0xAA, reply, w =>
            {
                w.Write(number);
                w.Write((byte)1);               // state
                w.Write(severity);
                w.Write((ushort)text.Length);
                w.Write(Encoding.Unicode.GetBytes(text));
                BVarChar("127.0.0.1", w);
                BVarChar("", w);                // procedure
                w.Write(1);                     // line
            });
            Done(2, 0, reply);
        }

        private static void Done(ushort status, long count, BinaryWriter reply)
        {
            reply.Write((byte)0xFD);
            reply.Write(status);
            reply.Write((ushort)0);
            reply.Write(count);
        }

        /// <summary>
        /// A token with a USHORT length before its body.
        /// </summary>
        private static void Token(byte token, BinaryWriter reply, Action<BinaryWriter> body)
        {
            var data = new MemoryStream();
            body(new BinaryWriter(data));
            reply.Write(token);
            reply.Write((ushort)data.Length);
            reply.Write(data.ToArray());
        }

        private static void BVarChar(string text, BinaryWriter w)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private static string Text(byte[] data, int at, int length)
        {
            return Encoding.Unicode.GetString(data, at, length);
        }

        /// <summary>
        /// Read the packets of one message, up to the one with the end-of-message status bit.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                ReadFully(stream, header);
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                ReadFully(stream, data);
                message.Write(data, 0, data.Length);
            } while ((header[1] & 1) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static void ReadFully(Stream stream, byte[] buffer)
        {
            for (int got = 0, n; got < buffer.Length; got += n)
            {
                if ((n = stream.Read(buffer, got, buffer.Length - got)) == 0)
                    throw new EndOfStreamException();
            }
        }

        /// <summary>
        /// Send a reply as TABULAR RESULT packets of at most 4096 bytes.
        /// </summary>
        private static void Send(Stream stream, byte[] data)
        {
            byte id = 1;
            int at = 0;
            do
            {
                // Packets are always cut at 4096 bytes, whatever packet size the client asked for,
                // whereas SQL Server uses the negotiated size.
                int length = Math.Min(4088, data.Length - at);
                byte[] packet = new byte[8 + length];
                packet[0] = 0x04;
                packet[1] = (byte)(at + length == data.Length ? 1 : 0);
                packet[2] = (byte)((8 + length) >> 8);
                packet[3] = (byte)(8 + length);
                packet[6] = id++;
                Array.Copy(data, at, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                at += length;
            } while (at < data.Length);
        }
    }
}
