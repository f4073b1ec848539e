// Stand-in for Microsoft SQL Server (not part of almeFen): runs the T-SQL batches that almeFen sends
// against a SQLite database. A batch is cut into statements; DECLARE, SET and SELECT @x = ... keep typed
// variables here, as SQL Server does (nvarchar(n) cuts to n characters, int and bigint convert or fail,
// money keeps 4 decimals, bit is 0 or 1); SELECT, INSERT, UPDATE, DELETE and CREATE TABLE run in SQLite
// after a few T-SQL forms are rewritten (TOP(n), LEFT, ISNULL, LEN, + on strings). Text columns
// compare without regard to letter case or trailing spaces, like SQL Server's default collation.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Every batch runs under a lock on one SQLite connection, and the first failing statement ends its
/// batch with a single error outcome, so statements after it never run while outcomes already
/// produced by that batch are still returned ahead of the error.
/// </summary>
class TSql
{
    public class Variable
    {
        public string Type;
        public int Length;
        public object Value;
        public Variable(string type, int length, object value) { Type = type; Length = length; Value = value; }
    }

    public class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) => Number = number;
    }

    /// <summary>What one statement gives the client: a result set, a row count or an error.</summary>
    public class Outcome
    {
        public List<(string Name, string Type)> Columns;
        public List<object[]> Rows;
        public ushort Command;
        public int Count;
        public SqlError Error;
    }

    static readonly Regex TokenPattern = new(@"\s+|--[^\n]*|N?'(?:[^']|'')*'|@\w+|\[[^\]]*\]|\d+\.\d*|\w+|!\s*=|<>|<=|>=|\S");
    static readonly Regex Parameter = new(@"'(?:[^']|'')*'|(@\w+)");
    static readonly string[] Starts = { "DECLARE", "SET", "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE" };
    static readonly string[] TextTypes = { "nvarchar", "varchar", "nchar", "char", "ntext", "text" };
    readonly SqliteConnection db;

    public TSql(string file)
    {
        db = new SqliteConnection("Data Source=" + file);
        db.Open();
        // Comparison is by code point once case is ignored, so accented letters such as Č or Š
        // sort after Z, not next to C and S as SQL Server's collation places them.
        db.CreateCollation("CI", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        db.CreateFunction("tleft", (string text, long count) => text?.Substring(0, (int)Math.Min(count, text.Length)));
        db.CreateFunction("tlen", (string text) => text == null ? (long?)null : text.TrimEnd(' ').Length);
        db.CreateFunction("tplus", (object a, object b) => Plus(a, b));
    }

    /// <summary>Runs a script file: batches separated by lines that say GO; the first error stops it.</summary>
    public void RunScript(string script)
    {
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            foreach (var outcome in Execute(batch, new(StringComparer.OrdinalIgnoreCase)))
                if (outcome.Error != null)
                    throw new Exception("Script error: " + outcome.Error.Message);
    }

    public List<Outcome> Execute(string sql, Dictionary<string, Variable> variables)
    {
        var outcomes = new List<Outcome>();
        lock (db)
        {
            try
            {
                foreach (var statement in Statements(Tokenize(sql)))
                    Run(statement, variables, outcomes);
            }
            catch (SqlError e) { outcomes.Add(new Outcome { Error = e }); }
            catch (Exception e)
            {
                var message = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
                // Any other failure, such as one SQLite reports, becomes error 50000 carrying
                // SQLite's message, where SQL Server would raise its own error number and text for
                // that case.
                outcomes.Add(new Outcome { Error = new SqlError(50000, message.Success ? message.Groups[1].Value : e.Message) });
            }
        }
        return outcomes;
    }

    static List<string> Tokenize(string sql)
    {
        var tokens = new List<string>();
        foreach (Match m in TokenPattern.Matches(sql))
        {
            string token = m.Value;
            if (char.IsWhiteSpace(token[0]) || token.StartsWith("--")) continue;
            if (token.StartsWith("N'")) token = token.Substring(1);
            if (token[0] == '!') token = "!=";
            tokens.Add(token);
        }
        return tokens;
    }

    /// <summary>T-SQL needs no separator: a statement starts at its keyword, outside parentheses.</summary>
    static List<List<string>> Statements(List<string> tokens)
    {
        var statements = new List<List<string>> { new() };
        int depth = 0;
        for (int i = 0; i < tokens.Count; i++)
        {
            string token = tokens[i], word = token.ToUpperInvariant();
            if (token == ";") { statements.Add(new()); continue; }
            bool start = depth == 0 && Starts.Contains(word)
                && !(word == "SET" && (i + 1 == tokens.Count || tokens[i + 1][0] != '@'))
                && !(word == "SELECT" && i > 0 && tokens[i - 1].ToUpperInvariant() is "UNION" or "ALL");
            if (start) statements.Add(new());
            statements[^1].Add(token);
            depth += token == "(" ? 1 : token == ")" ? -1 : 0;
            if (depth < 0) throw new SqlError(102, "Incorrect syntax near ')'.");
        }
        if (depth > 0) throw new SqlError(102, "Incorrect syntax near '" + tokens[^1] + "'.");
        return statements.Where(s => s.Count > 0).ToList();
    }

    /// <summary>
    /// A statement starting with any word other than the seven handled here, such as IF, EXEC or
    /// BEGIN, fails with error 102 instead of running as it would on SQL Server.
    /// </summary>
    void Run(List<string> s, Dictionary<string, Variable> variables, List<Outcome> outcomes)
    {
        string verb = s[0].ToUpperInvariant();
        if (verb == "DECLARE")
        {
            for (int i = 1; i < s.Count; i++)
            {
                string name = s[i++], type = s[i++].ToLowerInvariant();
                int length = TextTypes.Contains(type) ? 1 : 0;
                if (i < s.Count && s[i] == "(")
                {
                    length = s[i + 1].ToUpperInvariant() == "MAX" ? -1 : int.Parse(s[i + 1]);
                    i = s.IndexOf(")", i) + 1;
                }
                variables[name] = new Variable(type, length, null);
            }
        }
        else if (verb == "SET" || verb == "SELECT" && s.Count > 2 && s[1][0] == '@' && s[2] == "=")
        {
            // SELECT @x = expression FROM ... keeps the value of the last row; no row leaves @x as it was.
            object value = null;
            bool found = false;
            using (var reader = Command("SELECT " + Translate(s.Skip(3)), variables).ExecuteReader())
                while (reader.Read()) { value = reader.GetValue(0); found = true; }
            if (!variables.TryGetValue(s[1], out var variable)) throw Undeclared(s[1]);
            if (found) variable.Value = Convert(value, variable.Type, variable.Length);
        }
        else if (verb == "SELECT")
            outcomes.Add(Query(Translate(s), variables));
        else if (verb is "INSERT" or "UPDATE" or "DELETE")
            outcomes.Add(new Outcome
            {
                Command = verb == "INSERT" ? (ushort)0xC3 : verb == "UPDATE" ? (ushort)0xC5 : (ushort)0xC4,
                Count = Command(Translate(s), variables).ExecuteNonQuery()
            });
        else if (verb == "CREATE")
            Command(Translate(Collated(s)), variables).ExecuteNonQuery();
        else
            throw new SqlError(102, "Incorrect syntax near '" + s[0] + "'.");
    }

    static SqlError Undeclared(string name) => new(137, "Must declare the scalar variable \"" + name + "\".");

    /// <summary>Text columns of a new table take the case-insensitive collation.</summary>
    static List<string> Collated(List<string> s)
    {
        var result = new List<string>();
        for (int i = 0; i < s.Count; i++)
        {
            result.Add(s[i]);
            if (!TextTypes.Contains(s[i].ToLowerInvariant())) continue;
            if (i + 1 < s.Count && s[i + 1] == "(")
                for (i++; s[i] != ")"; i++) result.Add(s[i]);
            if (s[i] == ")") result.Add(")");
            result.Add("COLLATE CI");
        }
        return result;
    }

    /// <summary>Rewrites the T-SQL forms SQLite does not have into ones it does.</summary>
    static string Translate(IEnumerable<string> statement)
    {
        var t = statement.ToList();
        string limit = "";
        int top = t.FindIndex(x => x.Equals("TOP", StringComparison.OrdinalIgnoreCase));
        if (top >= 0)
        {
            bool parenthesised = t[top + 1] == "(";
            limit = " LIMIT " + t[top + (parenthesised ? 2 : 1)];
            t.RemoveRange(top, parenthesised ? 4 : 2);
        }
        for (int i = 0; i + 1 < t.Count; i++)
            if (t[i + 1] == "(")
                t[i] = t[i].ToUpperInvariant() switch { "LEFT" => "tleft", "ISNULL" => "ifnull", "LEN" => "tlen", _ => t[i] };
        // a + b becomes tplus(a, b), which adds numbers and joins strings as SQL Server does.
        for (int plus; (plus = t.IndexOf("+")) > 0;)
        {
            int a = plus - 1, b = plus + 1;
            if (t[a] == ")")
            {
                for (int depth = 0; ; a--)
                    if ((depth += t[a] == ")" ? 1 : t[a] == "(" ? -1 : 0) == 0) break;
                if (a > 0 && char.IsLetter(t[a - 1][0])) a--;
            }
            while (a >= 2 && t[a - 1] == ".") a -= 2;
            while (b + 2 < t.Count && t[b + 1] == ".") b += 2;
            if (b + 1 < t.Count && t[b + 1] == "(") b++;
            if (t[b] == "(")
                for (int depth = 0; ; b++)
                    if ((depth += t[b] == "(" ? 1 : t[b] == ")" ? -1 : 0) == 0) break;
            var call = new List<string> { "tplus", "(" };
            call.AddRange(t.GetRange(a, plus - a));
            call.Add(",");
            call.AddRange(t.GetRange(plus + 1, b - plus));
            call.Add(")");
            t.RemoveRange(a, b - a + 1);
            t.InsertRange(a, call);
        }
        return string.Join(" ", t) + limit;
    }

    SqliteCommand Command(string sql, Dictionary<string, Variable> variables)
    {
        var command = db.CreateCommand();
        command.CommandText = sql;
        foreach (Match m in Parameter.Matches(sql))
        {
            string name = m.Groups[1].Value;
            if (name == "" || command.Parameters.Contains(name)) continue;
            if (!variables.TryGetValue(name, out var variable)) throw Undeclared(name);
            // Money values go to SQLite as double, so arithmetic on them there is binary floating
            // point rather than SQL Server's exact four-decimal money.
            command.Parameters.AddWithValue(name, variable.Value is decimal d ? (double)d : variable.Value ?? DBNull.Value);
        }
        return command;
    }

    /// <summary>A result set, each column in the type SQL Server would give it.</summary>
    Outcome Query(string sql, Dictionary<string, Variable> variables)
    {
        var outcome = new Outcome { Columns = new(), Rows = new() };
        using var reader = Command(sql, variables).ExecuteReader();
        var declared = new string[reader.FieldCount];
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            for (int i = 0; i < row.Length; i++)
            {
                row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                declared[i] ??= reader.GetDataTypeName(i);
            }
            outcome.Rows.Add(row);
        }
        for (int i = 0; i < reader.FieldCount; i++)
        {
            var values = outcome.Rows.Select(r => r[i]).Where(v => v != null).ToList();
            // A column with no T-SQL declared type takes its type from the values returned: no
            // non-null value gives nvarchar, any string nvarchar, any double float, otherwise
            // bigint if a value leaves the int range, else int; since declared types are read only
            // from rows, an empty result describes every column as nvarchar, where SQL Server
            // types columns from their expressions whatever the rows.
            string type = (declared[i] ?? "").ToLowerInvariant() switch
            {
                "integer" or "real" or "text" or "blob" or "" =>
                    values.Any(v => v is string) || values.Count == 0 ? "nvarchar" : values.Any(v => v is double) ? "float"
                    : values.Any(v => (long)v is > int.MaxValue or < int.MinValue) ? "bigint" : "int",
                var d when d.Contains("char") => "nvarchar",
                var d when d.StartsWith("bigint") => "bigint",
                var d when d.Contains("int") => "int",
                "bit" => "bit",
                "money" or "smallmoney" => "money",
                _ => "float"
            };
            outcome.Columns.Add((reader.GetName(i), type));
            foreach (var row in outcome.Rows)
                row[i] = Convert(row[i], type, -1);
        }
        return outcome;
    }

    static object Plus(object a, object b)
    {
        if (a is null or DBNull || b is null or DBNull) return null;
        if (a is string x && b is string y) return x + y;
        if (a is double || b is double) return ToDouble(a) + ToDouble(b);
        // The sum of two int values comes back as a long without a range check, where SQL Server
        // raises arithmetic overflow error 8115 once an int sum passes the int range.
        return ToInteger(a, "int") + ToInteger(b, "int");
    }

    /// <summary>Converts a value to a declared type the way SQL Server does, or fails as it does.</summary>
    static object Convert(object value, string type, int length)
    {
        if (value is null or DBNull) return null;
        switch (type)
        {
            case "nvarchar": case "varchar": case "nchar": case "char":
                string text = value as string ?? System.Convert.ToString(value, CultureInfo.InvariantCulture);
                return length > 0 && text.Length > length ? text.Substring(0, length) : text;
            case "int": case "bigint": case "smallint": case "tinyint":
                return ToInteger(value, type);
            case "bit":
                return ToInteger(value, type) != 0 ? 1L : 0L;
            case "money": case "smallmoney":
                return Math.Round(value switch
                {
                    string s when decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var m) => m,
                    string => throw new SqlError(235, "Cannot convert a char value to money. The char value has incorrect syntax."),
                    _ => System.Convert.ToDecimal(value, CultureInfo.InvariantCulture)
                }, 4, MidpointRounding.AwayFromZero);
            default:
                return ToDouble(value);
        }
    }

    static double ToDouble(object value) => value is string s
        ? double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d
            : throw new SqlError(8114, "Error converting data type nvarchar to float.")
        : System.Convert.ToDouble(value, CultureInfo.InvariantCulture);

    static long ToInteger(object value, string type)
    {
        long result;
        if (value is string s)
        {
            s = s.Trim();
            if (s == "") result = 0;
            else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result))
                throw new SqlError(245, "Conversion failed when converting the nvarchar value '" + value + "' to data type " + type + ".");
        }
        else if (value is double d)
        {
            if (Math.Abs(d) >= 9.2e18) throw Overflow(type);
            result = (long)d;
        }
        else
            result = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        long max = type switch { "int" => int.MaxValue, "smallint" => short.MaxValue, "tinyint" => byte.MaxValue, _ => long.MaxValue };
        if (result > max || result < (type == "tinyint" ? 0 : -max - 1)) throw Overflow(type);
        return result;
    }

    static SqlError Overflow(string type) => new(8115, "Arithmetic overflow error converting expression to data type " + type + ".");
}
