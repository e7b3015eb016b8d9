namespace WinForm
{
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    /// <summary>
    /// 数据库访问：游戏库 Data/GameBox.mdb 的 GameSave 表
    /// </summary>
    public class OleDbHelper
    {
        /// <summary>
        /// Built once from the startup folder. Every helper call opens a fresh connection with this
        /// string.
        /// </summary>
        public static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "/Data/GameBox.mdb";

        /// <summary>
        /// The connection closes with the reader, so callers only close the reader.
        /// </summary>
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            // On success the connection stays open and belongs to the returned reader. Closing the
            // reader closes the connection; a reader that is never closed keeps the database file
            // connection open.
            OleDbConnection conn = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Close only on failure, because on success ownership has passed to the reader.
                conn.Close();
                throw;
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                return PrepareCommand(conn, cmdType, cmdText, commandParameters).ExecuteScalar();
            }
        }

        public static OleDbParameter MakeInParam(string ParamName, OleDbType DbType, int Size, object Value)
        {
            OleDbParameter param = new OleDbParameter(ParamName, DbType, Size);
            param.Value = Value;
            return param;
        }

        /// <summary>
        /// Opens the connection and attaches the parameters in array order. OLE DB binds
        /// text-command parameters by position, not by name, so the array must follow the
        /// placeholder order in cmdText.
        /// </summary>
        private static OleDbCommand PrepareCommand(OleDbConnection conn, CommandType cmdType, string cmdText, OleDbParameter[] commandParameters)
        {
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            // A call with no parameters passes an empty array, so the loop does nothing.
            foreach (OleDbParameter param in commandParameters)
            {
                cmd.Parameters.Add(param);
            }
            return cmd;
        }
    }
}
