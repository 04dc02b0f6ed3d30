/*
 * Parses an sp_executesql RPC call into its statement and named values, serving far less than SQL
 * Server: any other procedure or parameter type throws NotSupportedException, and the status flags
 * and the declaration string are skipped.
 */
using System.Text;

namespace SqlServer.StandIn;

/// <summary>
/// Reads an RPC request for sp_executesql: the statement, then the parameter values by name.
/// Serves the parameter types the client sends for int, bigint, bit, float, nvarchar
/// (including nvarchar(max) in PLP chunks) and ntext.
/// </summary>
public static class RpcReader
{
    private const ushort ExecuteSqlProcId = 10;

    public static (string Sql, Dictionary<string, object?> Parameters) ReadExecuteSql(byte[] message)
    {
        var position = BitConverter.ToInt32(message, 0);
        var nameLength = BitConverter.ToUInt16(message, position);
        position += 2;
        if (nameLength == 0xFFFF)
        {
            var procId = BitConverter.ToUInt16(message, position);
            position += 2;
            if (procId != ExecuteSqlProcId)
                throw new NotSupportedException($"Stored procedure {procId} is not served.");
        }
        else
        {
            var name = Encoding.Unicode.GetString(message, position, nameLength * 2);
            position += nameLength * 2;
            if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException($"Stored procedure {name} is not served.");
        }
        position += 2; // option flags

        var values = new List<(string Name, object? Value)>();
        while (position < message.Length)
        {
            var name = Encoding.Unicode.GetString(message, position + 1, message[position] * 2);
            position += 1 + message[position] * 2 + 1; // name, status flags
            values.Add((name, ReadValue(message, ref position)));
        }

        // The first two are the statement and the parameter declarations.
        var parameters = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        // The declaration string is dropped, so values keep the types they were sent with instead
        // of being converted to the declared types, as SQL Server does.
        foreach (var (name, value) in values.Skip(2))
            parameters[name] = value;
        return ((string)values[0].Value!, parameters);
    }

    private static object? ReadValue(byte[] message, ref int position)
    {
        var type = message[position++];
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            {
                position++; // maximum length
                var length = message[position++];
                var start = position;
                position += length;
                return length switch
                {
                    0 => null,
                    1 => (long)message[start],
                    2 => (long)BitConverter.ToInt16(message, start),
                    4 when type == 0x6D => (double)BitConverter.ToSingle(message, start),
                    4 => (long)BitConverter.ToInt32(message, start),
                    8 when type == 0x6D => BitConverter.ToDouble(message, start),
                    _ => BitConverter.ToInt64(message, start),
                };
            }
            case 0xE7: // NVARCHAR
            {
                var maxLength = BitConverter.ToUInt16(message, position);
                position += 2 + 5; // maximum length, collation
                if (maxLength != 0xFFFF)
                {
                    var length = BitConverter.ToUInt16(message, position);
                    position += 2;
                    if (length == 0xFFFF)
                        return null;
                    var text = Encoding.Unicode.GetString(message, position, length);
                    position += length;
                    return text;
                }
                var total = BitConverter.ToUInt64(message, position);
                position += 8;
                if (total == ulong.MaxValue)
                    return null;
                var bytes = new MemoryStream();
                while (true)
                {
                    var chunk = BitConverter.ToInt32(message, position);
                    position += 4;
                    if (chunk == 0)
                        return Encoding.Unicode.GetString(bytes.ToArray());
                    bytes.Write(message, position, chunk);
                    position += chunk;
                }
            }
            case 0x63: // NTEXT, as long statements come
            {
                position += 4 + 5; // maximum length, collation
                var length = BitConverter.ToInt32(message, position);
                position += 4;
                if (length == -1)
                    return null;
                var text = Encoding.Unicode.GetString(message, position, length);
                position += length;
                return text;
            }
            default:
                throw new NotSupportedException($"Parameter type 0x{type:X2} is not served.");
        }
    }
}
