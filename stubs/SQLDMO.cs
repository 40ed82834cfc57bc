// Stand-in for SQLDMO, SQL Server's COM administration objects. There is no SQL Server here:
// Connect fails with the error a missing server gives, and nothing is restored.
using System.Runtime.InteropServices;

namespace SQLDMO
{
    public enum SQLDMO_RESTORE_TYPE { SQLDMORestore_Database }

    public interface QueryResults
    {
        int Columns { get; }
        int Rows { get; }
        string get_ColumnName(int column);
        int GetColumnLong(int row, int column);
        string GetColumnString(int row, int column);
    }

    public interface SQLServer
    {
        void Connect(object server, object login, object password);
        void DisConnect();
        QueryResults EnumProcesses(int login);
        void KillProcess(int processId);
    }

    public class SQLServerClass : SQLServer
    {
        public void Connect(object server, object login, object password)
        {
            throw new COMException("SQL Server " + server + " cannot be reached: SQLDMO is a stand-in here");
        }

        public void DisConnect()
        {
        }

        /// <summary>
        /// In SQLDMO, EnumProcesses returns the server's processes as QueryResults and KillProcess
        /// ends one. Here both throw, since neither can follow a Connect that always fails.
        /// </summary>
        public QueryResults EnumProcesses(int login)
        {
            throw new COMException("Not connected");
        }

        public void KillProcess(int processId)
        {
            throw new COMException("Not connected");
        }
    }

    public interface Restore
    {
        SQLDMO_RESTORE_TYPE Action { get; set; }
        string Files { get; set; }
        string Database { get; set; }
        bool ReplaceDatabase { get; set; }
        void SQLRestore(SQLServer server);
    }

    public class RestoreClass : Restore
    {
        public SQLDMO_RESTORE_TYPE Action { get; set; }
        public string Files { get; set; }
        public string Database { get; set; }
        public bool ReplaceDatabase { get; set; }

        public void SQLRestore(SQLServer server)
        {
            throw new COMException("Not connected");
        }
    }
}
