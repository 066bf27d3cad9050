using System.Data;
using System.Data.Common;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// DataTable that keeps the data adapter it was filled by, so that changes can be written back
    /// (AccessDb.UpdateDataTable) and the table can be filled again.
    /// </summary>
    public class DataTableEx : DataTable
    {
        internal DbDataAdapter oleDbAdapter;

        public DataTableEx(string tableName) : base(tableName)
        {
        }

        /// <summary>
        /// Gibt die Daten und den Datenadapter frei
        /// </summary>
        internal void Cleanup()
        {
            if (oleDbAdapter != null)
            {
                oleDbAdapter.Dispose();
                oleDbAdapter = null;
            }
            Clear();
            Dispose();
        }
    }
}
