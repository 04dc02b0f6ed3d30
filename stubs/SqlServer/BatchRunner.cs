/*
 * Unlike SQL Server, which goes on to the next statement after a statement-level error such as a
 * key violation, this runner stops at the first error it catches. It sends that message and runs
 * no statement after it.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using static SqlServer.StandIn.TokenWriter;

namespace SqlServer.StandIn;

/// <summary>
/// Runs one T-SQL batch on SQLite. It serves the shapes the worker sends and no more: SELECT (with
/// a leading CTE), INSERT, UPDATE, DELETE, "declare @t table" with its uses, IF [NOT] EXISTS / IF
/// condition with BEGIN ... END [ELSE ...], RETURN and comments; in the text it rewrites schema
/// prefixes, OFFSET/FETCH, TOP in scalar subqueries, ISNULL and "+" between strings.
/// </summary>
public sealed partial class BatchRunner(SqliteConnection connection, TokenWriter reply, bool inProcedure)
{
    private abstract record Node;
    private sealed record Statement(string Sql, string Kind) : Node;
    private sealed record If(string Condition, Node Then, Node? Else) : Node;
    private sealed record Block(List<Node> Body) : Node;
    private sealed record Return : Node;
    private sealed record DeclareTable(string Name, string Columns) : Node;

    private readonly record struct Token(string Text, int Start, int Depth, bool IsWord);

    private static readonly HashSet<string> StatementWords = new(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "IF", "ELSE", "BEGIN", "END", "RETURN", "DECLARE" };

    private readonly Dictionary<string, string> _tableVariables = new(StringComparer.OrdinalIgnoreCase);
    private IReadOnlyDictionary<string, object?> _parameters = new Dictionary<string, object?>();
    private string _text = "";
    private List<Token> _tokens = [];
    private int _next;

    public void Run(string batch, IReadOnlyDictionary<string, object?> parameters)
    {
        _parameters = parameters;
        _text = WithoutComments(batch);
        _tokens = Tokenize(_text);
        var failed = false;
        try
        {
            var nodes = new List<Node>();
            while (_next < _tokens.Count)
                nodes.Add(ParseStatement());
            Execute(new Block(nodes));
        }
        catch (Exception ex) when (ex is SqliteException or NotSupportedException or InvalidOperationException or FormatException)
        {
            reply.Error(ex.Message);
            failed = true;
        }
        finally
        {
            foreach (var table in _tableVariables.Values)
                Execute($"drop table if exists temp.{table}");
        }

        var status = failed ? DoneError : (ushort)0;
        if (inProcedure)
        {
            // Every procedure reports return status 0 here, where SQL Server reports the value its
            // RETURN gives. A value written after RETURN is parsed here as a statement of its own.
            reply.ReturnStatus(0);
            reply.Done(DoneProcToken, status, 0, 0);
        }
        else
        {
            reply.Done(DoneToken, status, 0, 0);
        }
    }

    /// <summary>
    /// False once a RETURN has run, so the rest of the batch is skipped.
    /// </summary>
    private bool Execute(Node node)
    {
        switch (node)
        {
            case Block block:
                return block.Body.All(Execute);
            case Return:
                return false;
            case If ifNode:
                var holds = Convert.ToInt64(Scalar($"select case when ({Translate(ifNode.Condition)}) then 1 else 0 end")) == 1;
                var branch = holds ? ifNode.Then : ifNode.Else;
                return branch is null || Execute(branch);
            case DeclareTable declare:
                _tableVariables[declare.Name] = "tv_" + declare.Name;
                Execute($"create temp table tv_{declare.Name} ({declare.Columns})");
                return true;
            case Statement statement when statement.Kind is "SELECT" or "WITH":
                SendResult(Translate(statement.Sql));
                return true;
            case Statement statement:
                var count = Execute(Translate(statement.Sql));
                var command = statement.Kind switch { "INSERT" => CommandInsert, "DELETE" => CommandDelete, _ => CommandUpdate };
                reply.Done(inProcedure ? DoneInProcToken : DoneToken, DoneMore | DoneCount, command, count);
                return true;
            default:
                throw new NotSupportedException(node.ToString());
        }
    }

    private int Execute(string sql)
    {
        using var command = Command(sql);
        return command.ExecuteNonQuery();
    }

    private object? Scalar(string sql)
    {
        using var command = Command(sql);
        return command.ExecuteScalar();
    }

    /// <summary>
    /// Binds each @name the text uses; one the request did not declare is an error, as on the
    /// server.
    /// </summary>
    private SqliteCommand Command(string sql)
    {
        var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (var name in ParameterPattern().Matches(RemoveStrings(sql)).Select(m => m.Groups[1].Value).Distinct(StringComparer.OrdinalIgnoreCase))
        {
            if (!_parameters.TryGetValue("@" + name, out var value) && !_parameters.TryGetValue(name, out value))
                throw new InvalidOperationException($"Must declare the scalar variable \"@{name}\".");
            command.Parameters.AddWithValue("@" + name, value ?? DBNull.Value);
        }
        return command;
    }

    /// <summary>
    /// Sends one result set. A column goes out as datetime2 or bit when its declared type says
    /// so, else by its values: int when every integer fits, bigint otherwise, float for reals and
    /// nvarchar for text.
    /// </summary>
    private void SendResult(string sql)
    {
        using var command = Command(sql);
        using var reader = command.ExecuteReader();
        var declared = new string[reader.FieldCount];
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            for (var i = 0; i < row.Length; i++)
            {
                row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                declared[i] ??= reader.GetDataTypeName(i).ToLowerInvariant();
            }
            rows.Add(row);
        }

        var columns = new List<(string Name, ColumnType Type)>();
        for (var i = 0; i < reader.FieldCount; i++)
        {
            var values = rows.Select(r => r[i]).Where(v => v is not null).ToList();
            // SQL Server types a result column from the query's declared types. Here the type
            // comes from the values, so the same query can send int in one result and bigint in
            // another, and a column with only nulls goes out as nvarchar.
            var type = declared[i] switch
            {
                { } d when d.Contains("date") || d.Contains("time") => ColumnType.DateTime2,
                "bit" => ColumnType.Bit,
                _ when values.Count == 0 => ColumnType.NVarChar,
                _ when values.All(v => v is long l && l is >= int.MinValue and <= int.MaxValue) => ColumnType.Int,
                _ when values.All(v => v is long) => ColumnType.BigInt,
                _ when values.All(v => v is long or double) => ColumnType.Float,
                _ when values.All(v => Convert.ToString(v, CultureInfo.InvariantCulture)!.Length <= 4000) => ColumnType.NVarChar,
                _ => ColumnType.NVarCharMax,
            };
            if (type == ColumnType.DateTime2)
            {
                foreach (var row in rows.Where(r => r[i] is string))
                    row[i] = DateTime.Parse((string)row[i]!, CultureInfo.InvariantCulture);
            }
            columns.Add((reader.GetName(i), type));
        }

        reply.ColumnMetadata(columns);
        var types = columns.Select(c => c.Type).ToList();
        foreach (var row in rows)
            reply.Row(types, row);
        reply.Done(inProcedure ? DoneInProcToken : DoneToken, DoneMore | DoneCount, CommandSelect, rows.Count);
    }

    /// <summary>
    /// Rewrites the T-SQL of one statement or condition into SQLite's dialect.
    /// </summary>
    private string Translate(string sql)
    {
        sql = ThreePartNamePattern().Replace(sql, "$1.");
        sql = SchemaPattern().Replace(sql, "");
        sql = OffsetFetchPattern().Replace(sql, "limit $2 offset $1");
        // TOP appears only in scalar subqueries, which SQLite already cuts to their first row.
        sql = TopPattern().Replace(sql, " ");
        // SQL Server's ISNULL takes the type of its first argument and cuts a longer replacement
        // to fit. SQLite's ifnull returns the replacement whole.
        sql = IsNullPattern().Replace(sql, "ifnull(");
        // Only a + with a string literal on one side becomes ||. A + between two string columns
        // therefore stays an addition in SQLite, where SQL Server joins them. Likewise 1 + '2'
        // gives '12' here, where SQL Server converts the literal and gives 3.
        sql = StringConcatenationPattern().Replace(sql, "||");
        foreach (var (name, table) in _tableVariables)
            sql = Regex.Replace(sql, $@"@{name}\b", table, RegexOptions.IgnoreCase);
        return sql;
    }

    private Node ParseStatement()
    {
        var first = _tokens[_next];
        var word = first.IsWord ? first.Text.ToUpperInvariant() : "";
        switch (word)
        {
            case "IF":
                _next++;
                var conditionStart = _tokens[_next].Start;
                while (_next < _tokens.Count && !IsBoundary(_tokens[_next]))
                    _next++;
                var condition = _text[conditionStart.._tokens[_next].Start];
                var then = ParseStatement();
                Node? otherwise = null;
                if (_next < _tokens.Count && IsWord(_tokens[_next], "ELSE"))
                {
                    _next++;
                    otherwise = ParseStatement();
                }
                return new If(condition, then, otherwise);
            case "BEGIN":
                _next++;
                var body = new List<Node>();
                while (!IsWord(_tokens[_next], "END"))
                    body.Add(ParseStatement());
                _next++;
                return new Block(body);
            case "RETURN":
                _next++;
                return new Return();
        }

        // A plain statement runs to the next statement word outside parentheses and CASE; a
        // SELECT still belongs to an INSERT or a WITH that has none yet.
        _next++;
        var caseDepth = 0;
        var hasSelect = false;
        while (_next < _tokens.Count)
        {
            var token = _tokens[_next];
            if (token.Depth == 0 && token.IsWord)
            {
                if (IsWord(token, "CASE"))
                    caseDepth++;
                else if (IsWord(token, "END") && caseDepth > 0)
                    caseDepth--;
                else if (IsWord(token, "VALUES"))
                    hasSelect = true;
                else if (caseDepth == 0 && IsBoundary(token))
                {
                    if (!(IsWord(token, "SELECT") && word is "INSERT" or "WITH" && !hasSelect))
                        break;
                    hasSelect = true;
                }
            }
            _next++;
        }
        var sql = _text[first.Start..(_next < _tokens.Count ? _tokens[_next].Start : _text.Length)];
        if (word != "DECLARE")
            return new Statement(sql, word);
        var declare = DeclareTablePattern().Match(sql);
        if (!declare.Success)
            throw new NotSupportedException($"Only table variables are served: {sql.Trim()}");
        return new DeclareTable(declare.Groups[1].Value, declare.Groups[2].Value);
    }

    private static bool IsBoundary(Token token) => token.Depth == 0 && token.IsWord && StatementWords.Contains(token.Text);

    private static bool IsWord(Token token, string word) => token.IsWord && token.Text.Equals(word, StringComparison.OrdinalIgnoreCase);

    private static List<Token> Tokenize(string text)
    {
        var tokens = new List<Token>();
        var depth = 0;
        for (var i = 0; i < text.Length;)
        {
            var c = text[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (char.IsLetter(c) || c is '_' or '@' or '#')
            {
                var start = i;
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] is '_' or '@' or '#' or '$'))
                    i++;
                tokens.Add(new Token(text[start..i], start, depth, text[start] != '@'));
            }
            else if (c is '\'' or '[')
            {
                var start = i;
                i = EndOfQuoted(text, i);
                tokens.Add(new Token(text[start..i], start, depth, false));
            }
            else
            {
                if (c == ')')
                    depth--;
                tokens.Add(new Token(c.ToString(), i, depth, false));
                if (c == '(')
                    depth++;
                i++;
            }
        }
        return tokens;
    }

    /// <summary>
    /// The index just past a '...' string (with '' inside) or a [...] name starting at i.
    /// </summary>
    private static int EndOfQuoted(string text, int i)
    {
        var close = text[i] == '[' ? ']' : '\'';
        for (i++; i < text.Length; i++)
        {
            if (text[i] != close)
                continue;
            if (i + 1 < text.Length && text[i + 1] == close)
                i++;
            else
                return i + 1;
        }
        return text.Length;
    }

    /// <summary>
    /// Blanks out -- and /* */ comments, leaving strings and bracketed names as they are.
    /// </summary>
    private static string WithoutComments(string text)
    {
        var result = new StringBuilder(text);
        for (var i = 0; i < text.Length;)
        {
            if (text[i] is '\'' or '[')
            {
                i = EndOfQuoted(text, i);
            }
            else if (i + 1 < text.Length && text[i] == '-' && text[i + 1] == '-')
            {
                for (; i < text.Length && text[i] != '\n'; i++)
                    result[i] = ' ';
            }
            else if (i + 1 < text.Length && text[i] == '/' && text[i + 1] == '*')
            {
                var end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                end = end < 0 ? text.Length : end + 2;
                for (; i < end; i++)
                    result[i] = ' ';
            }
            else
            {
                i++;
            }
        }
        return result.ToString();
    }

    private static string RemoveStrings(string sql) => StringLiteralPattern().Replace(sql, "''");

    [GeneratedRegex(@"'(?:[^']|'')*'")]
    private static partial Regex StringLiteralPattern();

    [GeneratedRegex(@"@(\w+)")]
    private static partial Regex ParameterPattern();

    [GeneratedRegex(@"(\[[^\]]+\]|\w+)\s*\.\s*(?:\[CALREBEX\]|CALREBEX)\s*\.\s*", RegexOptions.IgnoreCase)]
    private static partial Regex ThreePartNamePattern();

    [GeneratedRegex(@"(?:\[CALREBEX\]|\bCALREBEX)\s*\.\s*", RegexOptions.IgnoreCase)]
    private static partial Regex SchemaPattern();

    [GeneratedRegex(@"\boffset\s+(\S+)\s+rows\s+fetch\s+next\s+(\S+)\s+rows\s+only\b", RegexOptions.IgnoreCase)]
    private static partial Regex OffsetFetchPattern();

    [GeneratedRegex(@"\btop\s*(?:\(\s*\d+\s*\)|\d+)", RegexOptions.IgnoreCase)]
    private static partial Regex TopPattern();

    [GeneratedRegex(@"\bisnull\s*\(", RegexOptions.IgnoreCase)]
    private static partial Regex IsNullPattern();

    [GeneratedRegex(@"\+(?=\s*')|(?<='\s*)\+")]
    private static partial Regex StringConcatenationPattern();

    [GeneratedRegex(@"^\s*declare\s+@(\w+)\s+table\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline)]
    private static partial Regex DeclareTablePattern();
}
