// Stands in for the Access database engine (Jet/ACE OLE DB provider, Windows only): a DbProviderFactory whose
// connections open the .mdb file as an SQLite database and whose commands take Jet SQL, translated by JetSql.
using System.Data.Common;

namespace JetOnSqlite
{
    public sealed class JetSqliteFactory : DbProviderFactory
    {
        public static readonly JetSqliteFactory Instance = new JetSqliteFactory();

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new JetCommandBuilder(); }
        public override DbParameter CreateParameter() { return new Mono.Data.Sqlite.SqliteParameter(); }
    }
}
