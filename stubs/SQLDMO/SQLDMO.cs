// Stand-in for SQLDMO (SQL Server's COM management objects), which can't be had here.
// It holds only the members DbHelperSQL.BackData calls; no backup is made: SQLBackup reports that
// this stand-in can't back up, so BackData throws its "备份数据库失败" error as it would on failure.
using System;

namespace SQLDMO
{
    public enum SQLDMO_BACKUP_TYPE
    {
        SQLDMOBackup_Database = 0
    }

    public interface SQLServer
    {
        void Connect(object ServerName, object Login, object Password);
        void DisConnect();
    }

    public class SQLServerClass : SQLServer
    {
        public void Connect(object ServerName, object Login, object Password) { }
        public void DisConnect() { }
    }

    public interface Backup
    {
        SQLDMO_BACKUP_TYPE Action { get; set; }
        bool Initialize { get; set; }
        string Files { get; set; }
        string Database { get; set; }
        void SQLBackup(SQLServer ServerObject);
    }

    public class BackupClass : Backup
    {
        public SQLDMO_BACKUP_TYPE Action { get; set; }
        public bool Initialize { get; set; }
        public string Files { get; set; }
        public string Database { get; set; }

        public void SQLBackup(SQLServer ServerObject)
        {
            throw new NotSupportedException("SQLDMO stand-in: no SQL Server to back up");
        }
    }
}
