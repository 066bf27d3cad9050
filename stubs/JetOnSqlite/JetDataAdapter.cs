// Stands in for the Jet OLE DB data adapter and command builder over JetCommand.
using System.Data;
using System.Data.Common;

namespace JetOnSqlite
{
    public sealed class JetDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// Only RowUpdating is raised as an event here; OleDbDataAdapter also offers RowUpdated.
        /// </summary>
        public event System.EventHandler<RowUpdatingEventArgs> RowUpdating;

        public JetDataAdapter() { }

        public JetDataAdapter(JetCommand selectCommand) { SelectCommand = selectCommand; }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null)
            {
                RowUpdating(this, value);
            }
        }
    }

    public sealed class JetCommandBuilder : DbCommandBuilder
    {
        public JetCommandBuilder() { }

        public JetCommandBuilder(DbDataAdapter adapter) { DataAdapter = adapter; }

        /// <summary>
        /// Nothing is copied from the schema row to the parameter, unlike OleDbCommandBuilder,
        /// which sets the parameter's type and size.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            JetDataAdapter jetAdapter = (JetDataAdapter)adapter;
            if (adapter == DataAdapter)
            {
                jetAdapter.RowUpdating -= OnRowUpdating;
            }
            else
            {
                jetAdapter.RowUpdating += OnRowUpdating;
            }
        }

        void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
