/*
 * Stand-in for Microsoft SQL Server, which cannot run here: a small TDS 7.4 server on 127.0.0.1
 * that runs each batch on SQLite. Database X of the connection string is <data>/X.db, made from
 * optima-schema.sql when it is missing; every other .db file of the folder is attached under its
 * name, so three-part names reach it. It answers PRELOGIN (no encryption), LOGIN7, SQL batches and
 * sp_executesql calls, and serves only the statement shapes the worker sends (see BatchRunner).
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer.StandIn;

public sealed class TdsServer : IDisposable
{
    private const byte PacketSqlBatch = 0x01, PacketRpc = 0x03, PacketReply = 0x04, PacketAttention = 0x06,
        PacketLogin7 = 0x10, PacketPrelogin = 0x12;
    private const int PacketSize = 4096;

    private readonly string _dataFolder;
    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _stop = new();

    /// <summary>
    /// Port 0 takes a free port; Port tells which after Start.
    /// </summary>
    public TdsServer(string dataFolder, int port = 0)
    {
        _dataFolder = dataFolder;
        // The listener binds to loopback only, so clients on other machines cannot connect.
        _listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public static string SchemaPath => Path.Combine(AppContext.BaseDirectory, "optima-schema.sql");

    public string ConnectionString(string database)
        => $"Server=127.0.0.1,{Port};Database={database};User Id=sa;Password=stand-in;Encrypt=False";

    /// <summary>
    /// The file behind database name, made from the schema when it does not exist yet.
    /// </summary>
    public string DatabasePath(string database)
    {
        var path = Path.Combine(_dataFolder, database + ".db");
        if (!File.Exists(path))
        {
            using var connection = new SqliteConnection($"Data Source={path};Pooling=False");
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = File.ReadAllText(SchemaPath);
            command.ExecuteNonQuery();
        }
        return path;
    }

    public void Start()
    {
        Directory.CreateDirectory(_dataFolder);
        _listener.Start();
        _ = Task.Run(AcceptLoop);
    }

    public void Dispose()
    {
        _stop.Cancel();
        _listener.Stop();
    }

    private async Task AcceptLoop()
    {
        while (!_stop.IsCancellationRequested)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync(_stop.Token);
            }
            catch (Exception)
            {
                return;
            }
            _ = Task.Run(() => Serve(client));
        }
    }

    private async Task Serve(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        SqliteConnection? database = null;
        try
        {
            while (!_stop.IsCancellationRequested)
            {
                var (type, message) = await ReadMessage(stream);
                if (type < 0)
                    return;
                var reply = new TokenWriter();
                switch (type)
                {
                    case PacketPrelogin:
                        // Encryption is always refused, so TLS is never negotiated, unlike SQL
                        // Server, which can encrypt the connection.
                        await WritePacketsAsync(stream, PreloginReply());
                        continue;
                    case PacketLogin7:
                        // The user name and password in LOGIN7 are never checked, so any
                        // credentials log in, where SQL Server authenticates them.
                        var name = ReadLoginDatabase(message);
                        database = Open(name);
                        reply.EnvChange(1, name, "master");
                        reply.EnvChangeCollation();
                        reply.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
                        reply.LoginAck();
                        reply.Done(TokenWriter.DoneToken, 0, 0, 0);
                        break;
                    case PacketSqlBatch:
                        new BatchRunner(database!, reply, inProcedure: false).Run(ReadBatchText(message), new Dictionary<string, object?>());
                        break;
                    case PacketRpc:
                        Dictionary<string, object?> parameters;
                        string sql;
                        try
                        {
                            (sql, parameters) = RpcReader.ReadExecuteSql(message);
                        }
                        catch (NotSupportedException ex)
                        {
                            reply.Error(ex.Message);
                            reply.Done(TokenWriter.DoneProcToken, TokenWriter.DoneError, 0, 0);
                            break;
                        }
                        new BatchRunner(database!, reply, inProcedure: true).Run(sql, parameters);
                        break;
                    case PacketAttention:
                        // Attention is only acknowledged: each request runs to completion before
                        // the next message is read, so there is nothing to cancel.
                        reply.Done(TokenWriter.DoneToken, TokenWriter.DoneAttention, 0, 0);
                        break;
                    default:
                        reply.Error($"The stand-in does not serve TDS message type {type}.");
                        reply.Done(TokenWriter.DoneToken, TokenWriter.DoneError, 0, 0);
                        break;
                }
                await WritePacketsAsync(stream, reply.ToArray());
            }
        }
        catch (IOException)
        {
        }
        finally
        {
            database?.Dispose();
        }
    }

    private SqliteConnection Open(string name)
    {
        // A missing database is created from the schema file instead of failing the login, as SQL
        // Server does for an unknown database.
        var connection = new SqliteConnection($"Data Source={DatabasePath(name)}");
        connection.Open();
        foreach (var other in Directory.GetFiles(_dataFolder, "*.db"))
        {
            var otherName = Path.GetFileNameWithoutExtension(other);
            if (string.Equals(otherName, name, StringComparison.OrdinalIgnoreCase))
                continue;
            using var attach = connection.CreateCommand();
            attach.CommandText = $"attach database $path as [{otherName}]";
            attach.Parameters.AddWithValue("$path", other);
            attach.ExecuteNonQuery();
        }
        return connection;
    }

    /// <summary>
    /// Reads packets up to the one flagged end-of-message; type -1 when the client has gone.
    /// </summary>
    private static async Task<(int Type, byte[] Message)> ReadMessage(NetworkStream stream)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!await ReadExactly(stream, header))
                return (-1, []);
            var length = (header[2] << 8) | header[3];
            var body = new byte[length - 8];
            if (!await ReadExactly(stream, body))
                return (-1, []);
            message.Write(body);
            if ((header[1] & 0x01) != 0)
                return (header[0], message.ToArray());
        }
    }

    private static async Task<bool> ReadExactly(NetworkStream stream, byte[] buffer)
    {
        try
        {
            await stream.ReadExactlyAsync(buffer);
            return true;
        }
        catch (EndOfStreamException)
        {
            return false;
        }
    }

    private static async Task WritePacketsAsync(NetworkStream stream, byte[] payload)
    {
        var offset = 0;
        byte packetId = 1;
        do
        {
            // Packets are always cut at 4096 bytes, whatever packet size the client asked for in
            // LOGIN7.
            var chunk = Math.Min(PacketSize - 8, payload.Length - offset);
            var packet = new byte[chunk + 8];
            packet[0] = PacketReply;
            packet[1] = (byte)(offset + chunk == payload.Length ? 0x01 : 0x00);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, chunk);
            await stream.WriteAsync(packet);
            offset += chunk;
        } while (offset < payload.Length);
    }

    /// <summary>
    /// VERSION, ENCRYPTION = NOT_SUP (so the client sends everything in clear), INSTOPT, THREADID
    /// and MARS off.
    /// </summary>
    private static byte[] PreloginReply()
    {
        byte[][] options = [[16, 0, 0x0F, 0xA0, 0, 0], [0x02], [0x00], [0, 0, 0, 0], [0x00]];
        var reply = new List<byte>();
        var offset = options.Length * 5 + 1;
        for (var i = 0; i < options.Length; i++)
        {
            reply.AddRange([(byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length]);
            offset += options[i].Length;
        }
        reply.Add(0xFF);
        foreach (var option in options)
            reply.AddRange(option);
        return reply.ToArray();
    }

    /// <summary>
    /// The database name sits at offset 68 of LOGIN7 as an offset and a length in characters.
    /// </summary>
    private static string ReadLoginDatabase(byte[] login)
    {
        var offset = BitConverter.ToUInt16(login, 68);
        var length = BitConverter.ToUInt16(login, 70);
        return length == 0 ? "master" : Encoding.Unicode.GetString(login, offset, length * 2);
    }

    private static string ReadBatchText(byte[] message)
    {
        var headersLength = BitConverter.ToInt32(message, 0);
        return Encoding.Unicode.GetString(message, headersLength, message.Length - headersLength);
    }
}
