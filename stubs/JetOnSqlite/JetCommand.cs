// Stands in for a Jet OLE DB command: keeps the Jet SQL as given and runs its SQLite translation (JetSql).
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JetOnSqlite
{
    public sealed class JetCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        readonly JetParameterCollection parameters = new JetParameterCollection();
        JetConnection connection;
        string commandText = "";

        public JetCommand() { }

        public JetCommand(string commandText, JetConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (JetConnection)value;
                inner.Connection = connection == null ? null : connection.inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new JetParameterCollection Parameters { get { return parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Prepare does nothing here, while OleDbCommand.Prepare prepares the command at the
        /// provider and needs an open connection.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        /// <summary>Hands the translated text to SQLite; '?' placeholders become @p1..@pn, bound in order.</summary>
        void Translate()
        {
            int placeholders;
            inner.CommandText = JetSql.Translate(commandText, out placeholders);
            inner.Parameters.Clear();
            for (int i = 0; i < parameters.Count; i++)
            {
                DbParameter parameter = parameters[i];
                // OleDb binds purely by position and ignores names. Here, parameters beyond the
                // number of '?' keep their own names and bind by name, so a statement with @x
                // markers and no '?' is matched by name.
                string name = i < placeholders ? "@p" + (i + 1) : parameter.ParameterName;
                inner.Parameters.Add(new SqliteParameter(name, parameter.Value));
            }
        }

        public override int ExecuteNonQuery()
        {
            Translate();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            Translate();
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return inner.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
