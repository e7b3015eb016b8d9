// Stand-in for System.Data.OleDb with the Jet (Access) engine, which Mono lacks: the OleDb
// types that OleDbHelper and its callers use, handing on to SQLite (Mono.Data.Sqlite). The
// database file named by "Data Source" is an SQLite file. Jet's SQL that the program sends is
// turned into SQLite's: "Select Top n" becomes a LIMIT (in subqueries too), and a date literal
// in the form DateTime.ToString() gives is stored as "yyyy-MM-dd HH:mm:ss", so that
// "order by GameDateTime" orders by time as Jet's Date column does.
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public enum OleDbType
    {
        VarChar = 200
    }

    public class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public int Size;
        public object Value;

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public class OleDbCommand
    {
        private SqliteCommand command;
        public List<OleDbParameter> Parameters = new List<OleDbParameter>();
        public CommandType CommandType;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            command = new SqliteCommand(ToSqlite(cmdText), connection.Sqlite);
        }

        private SqliteCommand Prepared()
        {
            foreach (OleDbParameter p in Parameters)
            {
                command.Parameters.AddWithValue(p.ParameterName, p.Value);
            }
            return command;
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Prepared().ExecuteReader(behavior));
        }

        public int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        private static readonly Regex Top = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex Literal = new Regex(@"'([^']*)'");

        /// <summary>
        /// Jet's "select top n ..." becomes "select ... limit n", the limit closing the select's own
        /// scope: the end of the text, or the parenthesis that closes its subquery.
        /// </summary>
        internal static string ToSqlite(string sql)
        {
            string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            sql = Literal.Replace(sql, delegate (Match m)
            {
                DateTime time;
                if (DateTime.TryParseExact(m.Groups[1].Value, pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
                {
                    return "'" + time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                }
                return m.Value;
            });
            MatchCollection tops;
            while ((tops = Top.Matches(sql)).Count > 0)
            {
                Match m = tops[tops.Count - 1];
                int end = m.Index + m.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                }
                sql = sql.Substring(0, m.Index) + "select " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " limit " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
