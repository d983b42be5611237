// Stands in for System.Data.OleDb.OleDbCommand of the Jet 4.0 provider (see OleDbConnection.cs).
// The command runs on SQLite: the Jet SQL the program writes is translated first (JetSql) and
// the parameters are bound by position to the "?" placeholders, as OLE DB does; their names
// do not matter. Stored procedures (CommandType.StoredProcedure) are not supported.
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private OleDbTransaction transaction;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText) { CommandText = cmdText; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            this.transaction = transaction;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new OleDbTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (OleDbTransaction)value; }
        }

        public new OleDbParameter CreateParameter() { return new OleDbParameter(); }

        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        /// <summary>
        /// Does nothing here, whereas the real OleDbCommand tries to cancel a command that is
        /// running.
        /// </summary>
        public override void Cancel() { }

        /// <summary>
        /// Does nothing and checks nothing, whereas the real provider prepares the statement on the
        /// data source and throws InvalidOperationException when the connection is not open.
        /// </summary>
        public override void Prepare() { }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = ToSqlite();
            return new OleDbDataReader(cmd, cmd.ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>The SQLite command for the current text, connection and parameter values.</summary>
        private SqliteCommand ToSqlite()
        {
            if (CommandType == CommandType.StoredProcedure)
                throw new NotSupportedException("Stored procedures are not supported by the Jet replacement.");
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            SqliteCommand cmd = new SqliteCommand(JetSql.Translate(CommandText), connection.Inner);
            if (transaction != null)
                cmd.Transaction = transaction.Inner;
            cmd.CommandTimeout = CommandTimeout;
            foreach (OleDbParameter p in parameters)
            {
                // Only each parameter's input value goes to SQLite, and ReturnValue ones are left
                // out of the positional list; after execution no Output or InputOutput parameter
                // gets a value back, as it would from the real provider.
                if (p.Direction == ParameterDirection.ReturnValue)
                    continue;
                SqliteParameter sp = new SqliteParameter();
                sp.Value = JetSql.ToStored(p.Value);
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }
    }

    /// <summary>
    /// Jet SQL to SQLite. Dates are stored as text "yyyy-MM-dd HH:mm:ss" (with fractions of a
    /// second when there are any), so they compare in order whether they come as parameters or
    /// as #month/day/year# literals. COUNTER becomes INTEGER. [name] quoting, TEXT(n), SINGLE,
    /// DATE, INT and CONSTRAINT ... PRIMARY KEY are understood by SQLite as written.
    /// </summary>
    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFF";

        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex DeleteStar = new Regex(@"\bDELETE\s+\*\s*FROM\b", RegexOptions.IgnoreCase);
        private static readonly Regex Counter = new Regex(@"\bCOUNTER\b", RegexOptions.IgnoreCase);
        private static readonly Regex Now = new Regex(@"\bNow\s*\(\s*\)", RegexOptions.IgnoreCase);

        internal static object ToStored(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            return value;
        }

        internal static string Translate(string sql)
        {
            sql = sql ?? "";
            string limit = "";
            Match top = Top.Match(sql);
            if (top.Success)
            {
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';');
                // LIMIT gives exactly n rows, while Jet's TOP n also returns any further rows tied
                // with the last one on the ORDER BY value.
                limit = " LIMIT " + top.Groups[2].Value;
            }
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[' || c == '#')
                {
                    int end = sql.IndexOf(c == '[' ? ']' : c, i + 1);
                    if (end < 0)
                        end = sql.Length - 1;
                    if (c == '#')
                    {
                        DateTime d = DateTime.Parse(sql.Substring(i + 1, end - i - 1), CultureInfo.InvariantCulture);
                        sb.Append('\'').Append(ToStored(d)).Append('\'');
                    }
                    else
                        sb.Append(sql, i, end - i + 1);
                    i = end + 1;
                }
                else
                {
                    int j = i;
                    while (j < sql.Length && "'\"[#".IndexOf(sql[j]) < 0)
                        j++;
                    string part = sql.Substring(i, j - i);
                    part = DeleteStar.Replace(part, "DELETE FROM");
                    part = Now.Replace(part, "strftime('%Y-%m-%d %H:%M:%S','now','localtime')");
                    // An INTEGER key column numbers new rows itself, as a Jet COUNTER does.
                    part = Counter.Replace(part, "INTEGER");
                    sb.Append(part);
                    i = j;
                }
            }
            return sb.Append(limit).ToString();
        }

        /// <summary>The CLR type Jet gives a column of this declared type, or null if unknown.</summary>
        internal static Type ColumnType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            int paren = t.IndexOf('(');
            if (paren >= 0)
                t = t.Substring(0, paren);
            switch (t.Trim())
            {
                case "INT": case "INTEGER": case "LONG": case "COUNTER": case "AUTOINCREMENT": return typeof(int);
                case "SMALLINT": case "SHORT": return typeof(short);
                case "BYTE": case "TINYINT": return typeof(byte);
                case "SINGLE": return typeof(float);
                case "DOUBLE": case "FLOAT": case "REAL": case "NUMBER": return typeof(double);
                case "CURRENCY": case "MONEY": case "DECIMAL": case "NUMERIC": return typeof(decimal);
                case "DATE": case "DATETIME": case "TIME": case "TIMESTAMP": return typeof(DateTime);
                case "BIT": case "YESNO": case "LOGICAL": case "BOOLEAN": return typeof(bool);
                case "TEXT": case "CHAR": case "VARCHAR": case "NVARCHAR": case "MEMO": case "LONGTEXT": case "STRING": return typeof(string);
                default: return null;
            }
        }
    }
}
