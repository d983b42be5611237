// Stands in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider (Microsoft Access
// .mdb files), which does not exist under Mono. The file named by "Data Source" of the Jet
// connection string is kept as an SQLite database (Mono.Data.Sqlite) and is created on first
// open. "|DataDirectory|" means the program's folder; a relative name is taken from there.
// Declared in the program's own build, it takes the place of System.Data's type (CS0436).
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString;
        internal SqliteConnection Inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString ?? ""; }
            set { connectionString = value; }
        }

        /// <summary>The database file the connection string names, as a path of this system.</summary>
        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = ConnectionString;
                object v;
                string file = b.TryGetValue("Data Source", out v) ? (string)v : "";
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                if (file.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                    file = IO.Path.Combine(dir, file.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
                if (IO.Path.DirectorySeparatorChar == '/')
                    file = file.Replace('\\', '/');
                return file == "" ? "" : IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
        }

        public override string Database { get { return ""; } }

        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            Inner = new SqliteConnection("Data Source=" + DataSource);
            Inner.Open();
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>"Tables" lists the tables by TABLE_NAME.</summary>
        public override DataTable GetSchema(string collectionName)
        {
            return Inner.GetSchema(collectionName);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public new OleDbConnection Connection { get { return connection; } }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit() { Inner.Commit(); }

        public override void Rollback() { Inner.Rollback(); }
    }
}
