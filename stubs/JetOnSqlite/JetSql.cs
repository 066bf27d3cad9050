// Stands in for the Jet SQL dialect: rewrites what differs from SQLite in the statements the code sends.
//   DROP INDEX name ON table  ->  DROP INDEX name   (SQLite index names are per database)
//   ? (positional parameters) ->  @p1, @p2, ...     (JetCommand names the parameters in order)
// FIRST() is an aggregate registered with SQLite (JetConnection); ALTER TABLE ... ADD COLUMN x INT / TEXT(38),
// parenthesised joins, Is Null and LIKE 'x%' are understood by SQLite as written.
using System.Text;
using System.Text.RegularExpressions;

namespace JetOnSqlite
{
    public static class JetSql
    {
        static readonly Regex dropIndexOn = new Regex(@"^\s*DROP\s+INDEX\s+(\[[^\]]+\]|\w+)\s+ON\s+(\[[^\]]+\]|\w+)",
                                                      RegexOptions.IgnoreCase);

        public static string Translate(string sql, out int placeholders)
        {
            placeholders = 0;
            sql = dropIndexOn.Replace(sql, "DROP INDEX $1");

            // '?' outside of quoted literals and bracketed names
            StringBuilder result = new StringBuilder(sql.Length + 16);
            char quote = '\0';
            foreach (char c in sql)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                    result.Append(c);
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                    result.Append(c);
                }
                else if (c == '[')
                {
                    quote = ']';
                    result.Append(c);
                }
                else if (c == '?')
                {
                    placeholders++;
                    result.Append("@p").Append(placeholders);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
