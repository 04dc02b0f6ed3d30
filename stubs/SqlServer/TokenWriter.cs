/*
 * Serializes reply tokens into one buffer that TdsServer then splits into packets, covering a
 * narrow subset of what SQL Server emits: seven column types, one fixed collation and fixed login
 * values.
 */
using System.Text;

namespace SqlServer.StandIn;

/// <summary>
/// Builds the token stream of one reply: login tokens, result sets, counts and errors.
/// </summary>
public sealed class TokenWriter
{
    public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    public const ushort CommandSelect = 0xC1, CommandInsert = 0xC3, CommandDelete = 0xC4, CommandUpdate = 0xC5;

    /// <summary>
    /// Column types as sent: 4- or 8-byte integers, float, bit, datetime2 and nvarchar.
    /// </summary>
    public enum ColumnType { Int, BigInt, Float, Bit, DateTime2, NVarChar, NVarCharMax }

    private static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    private readonly MemoryStream _stream = new();
    private readonly BinaryWriter _writer;

    public TokenWriter()
    {
        _writer = new BinaryWriter(_stream, Encoding.Unicode);
    }

    public byte[] ToArray() => _stream.ToArray();

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        _writer.Write((byte)0xE3);
        _writer.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
        _writer.Write(type);
        WriteBVarChar(newValue);
        WriteBVarChar(oldValue);
    }

    /// <summary>
    /// The server's default collation, which the client needs to send text parameters.
    /// </summary>
    public void EnvChangeCollation()
    {
        _writer.Write((byte)0xE3);
        _writer.Write((ushort)(3 + Collation.Length));
        _writer.Write((byte)7);
        _writer.Write((byte)Collation.Length);
        _writer.Write(Collation);
        _writer.Write((byte)0);
    }

    /// <summary>
    /// LOGINACK for TDS 7.4; the version goes out big-endian.
    /// </summary>
    public void LoginAck()
    {
        const string name = "SQL Server stand-in";
        _writer.Write((byte)0xAD);
        _writer.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        _writer.Write((byte)1);
        _writer.Write([0x74, 0x00, 0x00, 0x04]);
        WriteBVarChar(name);
        _writer.Write([16, 0, 0x0F, 0xA0]);
    }

    public void Done(byte token, ushort status, ushort command, long rowCount)
    {
        _writer.Write(token);
        _writer.Write(status);
        _writer.Write(command);
        _writer.Write(rowCount);
    }

    public void ReturnStatus(int value)
    {
        _writer.Write((byte)0x79);
        _writer.Write(value);
    }

    public void Error(string message)
    {
        const string server = "stand-in";
        _writer.Write((byte)0xAA);
        _writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        _writer.Write(50000);
        _writer.Write((byte)1);
        _writer.Write((byte)16);
        _writer.Write((ushort)message.Length);
        _writer.Write(Encoding.Unicode.GetBytes(message));
        WriteBVarChar(server);
        WriteBVarChar("");
        _writer.Write(1);
    }

    public void ColumnMetadata(IReadOnlyList<(string Name, ColumnType Type)> columns)
    {
        _writer.Write((byte)0x81);
        _writer.Write((ushort)columns.Count);
        foreach (var (name, type) in columns)
        {
            _writer.Write(0); // user type
            // Every column is declared nullable, whatever the SQLite column allows, unlike SQL
            // Server, which reports each column's real nullability.
            _writer.Write((ushort)0x0009); // nullable, updateable unknown
            switch (type)
            {
                case ColumnType.Int: _writer.Write([0x26, 4]); break;
                case ColumnType.BigInt: _writer.Write([0x26, 8]); break;
                case ColumnType.Float: _writer.Write([0x6D, 8]); break;
                case ColumnType.Bit: _writer.Write([0x68, 1]); break;
                case ColumnType.DateTime2: _writer.Write([0x2A, 7]); break;
                case ColumnType.NVarChar: _writer.Write((byte)0xE7); _writer.Write((ushort)8000); _writer.Write(Collation); break;
                case ColumnType.NVarCharMax: _writer.Write((byte)0xE7); _writer.Write((ushort)0xFFFF); _writer.Write(Collation); break;
            }
            WriteBVarChar(name);
        }
    }

    public void Row(IReadOnlyList<ColumnType> types, object?[] values)
    {
        _writer.Write((byte)0xD1);
        for (var i = 0; i < types.Count; i++)
        {
            var value = values[i];
            switch (types[i])
            {
                case ColumnType.Int or ColumnType.BigInt or ColumnType.Float or ColumnType.Bit or ColumnType.DateTime2 when value is null:
                    _writer.Write((byte)0);
                    break;
                case ColumnType.Int: _writer.Write((byte)4); _writer.Write((int)(long)value!); break;
                case ColumnType.BigInt: _writer.Write((byte)8); _writer.Write((long)value!); break;
                case ColumnType.Float: _writer.Write((byte)8); _writer.Write(Convert.ToDouble(value)); break;
                case ColumnType.Bit: _writer.Write((byte)1); _writer.Write((byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
                case ColumnType.DateTime2:
                    var date = (DateTime)value!;
                    _writer.Write((byte)8);
                    var ticks = date.TimeOfDay.Ticks;
                    for (var b = 0; b < 5; b++)
                        _writer.Write((byte)(ticks >> (8 * b)));
                    var days = (int)(date.Date - DateTime.MinValue).TotalDays;
                    _writer.Write([(byte)days, (byte)(days >> 8), (byte)(days >> 16)]);
                    break;
                case ColumnType.NVarChar when value is null:
                    _writer.Write((ushort)0xFFFF);
                    break;
                case ColumnType.NVarChar:
                    var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!);
                    _writer.Write((ushort)bytes.Length);
                    _writer.Write(bytes);
                    break;
                case ColumnType.NVarCharMax when value is null:
                    _writer.Write(ulong.MaxValue);
                    break;
                case ColumnType.NVarCharMax:
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!);
                    _writer.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        _writer.Write(text.Length);
                        _writer.Write(text);
                    }
                    _writer.Write(0);
                    break;
            }
        }
    }

    private void WriteBVarChar(string value)
    {
        _writer.Write((byte)value.Length);
        _writer.Write(Encoding.Unicode.GetBytes(value));
    }
}
