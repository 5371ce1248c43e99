using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using ZenroNex.Data;
namespace SqliteStorage
{
    class SqliteDataSource : DataSourceBase
    {
        private object _cnt;
        private object _cns = string.Empty;

        public SqliteDataSource(string filePath)
        {
            // For path C:\data\chat.db this yields "Data Source=C:\data\chat.db;Version=3".
            _cns = string.Concat("Data Source=", filePath, ";Version=3");
            if (!File.Exists(filePath))
            {
                // An empty file is created first so the path exists before the connection is
                // built.
                SQLiteConnection.CreateFile(filePath);
            }
            _cnt = new SQLiteConnection(System.Convert.ToString(_cns));
        }

        /// <summary>
        /// 创建DbConnection
        /// </summary>
        public override IDbConnection CreateDbConnection()
        {
            return new SQLiteConnection(System.Convert.ToString(_cns));
        }

        /// <summary>
        /// Same as CreateDbConnection; the flag has no effect and every call returns a new
        /// connection the caller owns.
        /// </summary>
        public override IDbConnection CreateDbConn(bool flag)
        {
            return new SQLiteConnection(System.Convert.ToString(_cns));
        }

        public SqliteDataSource(SQLiteConnection cnt)
        {
            _cns = cnt.ConnectionString;
            string filePath = new SQLiteConnectionStringBuilder(cnt.ConnectionString).DataSource;
            if (!File.Exists(filePath))
            {
                SQLiteConnection.CreateFile(filePath);
            }
            _cnt = new SQLiteConnection(cnt);
        }

        protected override DbDataAdapter CreateDbDataAdapter(IDbCommand command)
        {
            return new SQLiteDataAdapter((SQLiteCommand)command);
        }

        public override IDataParameter CreateParameter(string name, object v)
        {
            // Callers pass the bare name; the prefix from ParameterVersion is prepended here.
            return new SQLiteParameter((System.Convert.ToString(ParameterVersion)) + (name), v);
        }

        protected override string ParameterVersion
        {
            get { return Resources3.StringTable.GetString(8794); }
            set { base.ParameterVersion = value; }
        }
    }
}
