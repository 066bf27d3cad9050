// Stands in for a Jet OLE DB connection: reads the Data Source of a Jet connection string
// ("Provider=...;Data Source=x.mdb;User Id=admin;Password=;") and opens that file with SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JetOnSqlite
{
    public sealed class JetConnection : DbConnection
    {
        internal readonly SqliteConnection inner = new SqliteConnection();
        string connectionString = "";
        string dataSource = "";

        static JetConnection()
        {
            // Jet's aggregate FIRST() is not in SQLite
            SqliteFunction.RegisterFunction(typeof(JetFirst));
        }

        public JetConnection() { }

        public JetConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                object source;
                dataSource = builder.TryGetValue("Data Source", out source) ? source.ToString() : "";
                if (Path.DirectorySeparatorChar == '/')
                {
                    dataSource = dataSource.Replace('\\', '/');
                }
                // Only Data Source reaches SQLite. Provider, User Id and Password are dropped, so
                // no Jet login or database password is ever checked.
                inner.ConnectionString = "Data Source=" + dataSource + ";Version=3;";
            }
        }

        public override void Open()
        {
            // Jet opens existing files only; SQLite would create an empty one
            if (!File.Exists(dataSource))
            {
                // The Jet provider reports a missing file as an OleDbException with this message,
                // not as a FileNotFoundException.
                throw new FileNotFoundException("Could not find file '" + dataSource + "'.", dataSource);
            }
            inner.Open();
        }

        public override void Close() { inner.Close(); }
        public override ConnectionState State { get { return inner.State; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return dataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
        protected override DbProviderFactory DbProviderFactory { get { return JetSqliteFactory.Instance; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Jet FIRST(x): the value of the first row of the group.</summary>
    [SqliteFunction(Name = "FIRST", Arguments = 1, FuncType = FunctionType.Aggregate)]
    public class JetFirst : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            if (stepNumber == 1)
            {
                contextData = args[0];
            }
        }

        public override object Final(object contextData)
        {
            return contextData;
        }
    }
}
