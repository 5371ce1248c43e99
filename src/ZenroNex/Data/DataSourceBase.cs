using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

namespace ZenroNex.Data
{
    /// <summary>
    /// Derived classes supply the connections, the adapter and the parameters. Each call opens and
    /// disposes its own connection, except the readers, which hand the connection to the returned
    /// reader.
    /// </summary>
    public abstract class DataSourceBase : IDataSourceType, IDisposable
    {
        #region 字段

        private bool intransaction = false;
        private string dauthorvernum = Resources3.StringTable.GetString(8794);
        private IDbConnection conn = null;
        private IDbTransaction myTrans = null;
        #endregion

        #region 抽象接口

        /// <summary>
        /// 创建DbDataAdapter
        /// </summary>
        /// <param name="commmand"></param>
        /// <returns></returns>
        protected abstract DbDataAdapter CreateDbDataAdapter(IDbCommand commmand);

        /// <summary>
        /// 创建查询参数
        /// </summary>
        /// <param name="parametername">参数名</param>
        /// <param name="parametervalue">参数值</param>
        /// <returns></returns>
        public abstract IDataParameter CreateParameter(string parametername, object parametervalue);


        #endregion


        #region
        /// <summary>
        /// Virtual so a derived class can supply its own value. DataParameterVer exposes it
        /// read-only.
        /// </summary>
        protected virtual string DPVer
        {
            set
            {
                this.dauthorvernum = value;
            }
            get
            {
                return this.dauthorvernum;
            }
        }
        /// <summary>
        /// 数据类型识别
        /// </summary>
        public string DataParameterVer
        {
            get
            {
                return DPVer;
            }
        }

        /// <summary>
        /// The prefix a parameter name takes in SQL text; the same value as DPVer.
        /// </summary>
        protected virtual string ParameterVersion
        {
            get { return this.DPVer; }
            set { this.DPVer = value; }
        }
        /// <summary>
        /// 创建数据库连接
        /// </summary>
        /// <returns>返回数据库连接</returns>
        public virtual IDbConnection CreateDbConnection()
        {
            // Always asks for the write connection.
            return CreateDbConn(true);
        }
        /// <summary>
        /// 创建数据库连接，根据参数自动使用读写连接字符串
        /// </summary>
        /// <returns></returns>
        public virtual IDbConnection CreateDbConn(bool wirte)
        {
            // The base returns null. A derived class must override this, or PrepareCommand fails
            // on conn.State for every call made with the write flag.
            return null;
        }
        /// <summary>
        /// 创建数据库连接，使用自定义连接字符串
        /// </summary>
        /// <returns></returns>
        public virtual IDbConnection CreateDbConn(string strconn)
        {
            // The base returns null. A derived class must override this for any strconn overload
            // to work.
            return null;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            // Only sets the flag; no database transaction is started here. UpdateList and
            // ExecuteTransaction open their own.
            intransaction = true;//标记数据库处于事务环境
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            intransaction = false;
        }
        /// <summary>
        /// 事务回滚
        /// </summary>
        public void Rollback()
        {
            intransaction = false;
        }
        /// <summary>
        /// Sql脚本
        /// </summary>
        /// <param name="commandtext"></param>
        /// <param name="write"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string commandtext, bool write)
        {
            return this.ExecuteDataSet(CommandType.Text, write, commandtext, null);
        }
        /// <summary>
        /// Sql脚本
        /// </summary>
        /// <param name="commandtext"></param>
        /// <param name="strconn"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string commandtext, string strconn)
        {
            return this.ExecuteDataSet(CommandType.Text, strconn, commandtext, null);
        }

        public DataSet ExecuteDataSet(CommandType commandtype, bool write, string commandtext, List<IDataParameter> parameter)
        {
            // Fill copies all rows into memory, so the returned DataSet stays usable after the
            // adapter, command and connection are disposed.
            DataSet ds = null;
            using (IDbConnection conn = this.CreateDbConn(write))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    using (DbDataAdapter adapter = this.CreateDbDataAdapter(cmd)) 
                    {
                        ds = new DataSet();
                        adapter.Fill(ds);
                        return ds;
                    }
                }
            }
        }

        public DataSet ExecuteDataSet(CommandType commandtype, string strconn, string commandtext, List<IDataParameter> parameter)
        {
            DataSet ds = null;
            // Same as the write-flag overload, but the connection comes from the given connection
            // string.
            using (IDbConnection conn = this.CreateDbConn(strconn))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    using (DbDataAdapter adapter = this.CreateDbDataAdapter(cmd))
                    {
                        ds = new DataSet();
                        adapter.Fill(ds);
                        return ds;
                    }
                }
            }
        }

        public int ExecuteNonQuery(string cmdText, bool write)
        {
            return this.ExecuteNonQuery(CommandType.Text, write, cmdText, null);
        }

        public int ExecuteNonQuery(string cmdText, string strconn)
        {
            return this.ExecuteNonQuery(CommandType.Text, strconn, cmdText, null);
        }

        public int ExecuteNonQuery(CommandType commandtype, bool write, string commandtext, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(write))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public int ExecuteNonQuery(CommandType commandtype, string strconn, string commandtext, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(strconn))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// 返回插入语句插入的 自动增长列的值
        /// </summary>
        /// <param name="autoid"></param>
        /// <param name="commandtype"></param>
        /// <param name="write"></param>
        /// <param name="commandtext"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(ref int autoid, CommandType commandtype, bool write, string commandtext, List<IDataParameter> parameter)
        {      
            using (IDbConnection conn = this.CreateDbConn(write))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    // res is the affected row count and is returned whatever happens in the id
                    // lookup below.
                    int res = cmd.ExecuteNonQuery(); //数据写入                  
                    //返回插入数据的自动增长列的数据
                    try
                    {
                        // The lookup runs on the same open connection, right after the write, so
                        // it sees the session that did the insert; moving it to a fresh connection
                        // or before the write changes what it reads.
                        string innserSql = Resources3.StringTable.GetString(169758);
                        using (IDbCommand cmd2 = DataSourceBase.PrepareCommand(conn, CommandType.Text, innserSql, null))
                        {
                            using (DbDataAdapter adapter = this.CreateDbDataAdapter(cmd2))
                            {
                                DataSet ds = new DataSet();
                                adapter.Fill(ds);

                                // autoid is written only when the lookup yields at least one row;
                                // otherwise the caller's value is kept.
                                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                                {
                                    // Only the first column of the first row is used, parsed from
                                    // its text. For example, a value of 42 sets autoid to 42. A
                                    // DBNull (empty text) or a value above int.MaxValue makes
                                    // Parse throw, the catch takes it, and autoid keeps its
                                    // incoming value.
                                    autoid = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                                }
                            }
                        }
                    }
                    catch { }
                    //返回插入数据的自动增长列的数据
                    return res;
                }
            }
        }
        /// <summary>
        /// 返回插入语句插入的 自动增长列的值
        /// </summary>
        /// <param name="autoid"></param>
        /// <param name="commandtype"></param>
        /// <param name="strconn"></param>
        /// <param name="commandtext"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(ref int autoid, CommandType commandtype, string strconn, string commandtext, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(strconn))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, commandtype, commandtext, parameter))
                {
                    // res is the affected row count and is returned whatever happens in the id
                    // lookup below.
                    int res = cmd.ExecuteNonQuery(); //数据写入                  
                    //返回插入数据的自动增长列的数据
                    try
                    {
                        // Same lookup as the write-flag overload, but on the custom connection: it
                        // has to stay on this conn and after the write.
                        string innserSql = Resources3.StringTable.GetString(169758);
                        using (IDbCommand cmd2 = DataSourceBase.PrepareCommand(conn, CommandType.Text, innserSql, null))
                        {
                            using (DbDataAdapter adapter = this.CreateDbDataAdapter(cmd2))
                            {
                                DataSet ds = new DataSet();
                                adapter.Fill(ds);

                                // autoid is written only when a row comes back; otherwise the
                                // caller's value is kept.
                                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                                {
                                    // Parsed from text as in the overload above; any failure
                                    // leaves autoid unchanged and res is still returned.
                                    autoid = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                                }
                            }
                        }
                    }
                    catch { }
                    //返回插入数据的自动增长列的数据
                    return res;
                }
            }
        }

        public int ExecuteNonQuery(IDbConnection conn, CommandType cmdType, string cmdText, List<IDataParameter> parameter)
        {
            using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
            {
                cmd.Connection = conn;
                return cmd.ExecuteNonQuery();
            } 
        }

        public int ExecuteNonQuery(IDbConnection conn, IDbCommand cmd, string cmdText)
        {
            return this.ExecuteNonQuery(conn, cmd, CommandType.Text, cmdText, new List<IDataParameter>());
        }

        /// <summary>
        /// Reuses the caller's command, so its Transaction setting carries over. Parameters are
        /// cleared only when a new list is given. Passing null keeps whatever the previous call on
        /// this command added.
        /// </summary>
        public int ExecuteNonQuery(IDbConnection conn, IDbCommand command, CommandType cmdType, string cmdText, List<IDataParameter> parameter)
        {
            command.CommandText = cmdText;
            command.CommandType = cmdType;
            if (parameter != null)
            {
                command.Parameters.Clear();
                foreach (IDataParameter p in parameter)
                {
                    command.Parameters.Add(p);
                }
            }
            return command.ExecuteNonQuery();
        }

        public IDataReader ExecuteReader(string cmdText, bool write)
        {
            return this.ExecuteReader(CommandType.Text, write, cmdText, null);
        }

        public IDataReader ExecuteReader(string cmdText, string strconn)
        {
            return this.ExecuteReader(CommandType.Text, strconn, cmdText, null);
        }

        public IDataReader ExecuteReader(CommandType cmdType, bool write, string cmdText, List<IDataParameter> parameter)
        {
            // The connection is not in a using block because the reader must outlive this method;
            // CloseConnection ties its lifetime to the reader.
            IDbConnection conn = this.CreateDbConn(write);
            try
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    // The caller must dispose the returned reader; once it is returned, that is the
                    // only thing that closes conn.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                throw;
            }
        }

        public IDataReader ExecuteReader(CommandType cmdType, string strconn, string cmdText, List<IDataParameter> parameter)
        {
            // The connection is owned by the returned reader, as in the write-flag overload.
            IDbConnection conn = this.CreateDbConn(strconn);
            try
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    // Closing the reader closes the custom connection too.
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
                throw;
            }
        }

        public object ExecuteScalar(string cmdText, bool write)
        {
            return this.ExecuteScalar(CommandType.Text, write, cmdText, null);
        }
        /// <summary>
        /// 返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="strconn"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, string strconn)
        {
            return this.ExecuteScalar(CommandType.Text, strconn, cmdText, null);
        }
        /// <summary>
        /// 返回第一行第一列的值
        /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="write"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public object ExecuteScalar(CommandType cmdType, bool write, string cmdText, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(write))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }
        /// <summary>
        /// 返回第一行第一列的值
        /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="strconn"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public object ExecuteScalar(CommandType cmdType, string strconn, string cmdText, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(strconn))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    return cmd.ExecuteScalar();
                }
            }
        }

        public DataTable ExecuteTable(string cmdText, bool write)
        {
            return this.ExecuteTable(CommandType.Text, write, cmdText, null);
        }

        public DataTable ExecuteTable(string cmdText, string strconn)
        {
            return this.ExecuteTable(CommandType.Text, strconn, cmdText, null);
        }

        public DataTable ExecuteTable(CommandType cmdType, bool write, string cmdText, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(write))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    using (DataSet ds = new DataSet())
                    {
                        DbDataAdapter adapter = this.CreateDbDataAdapter(cmd);
                        adapter.Fill(ds);
                        // Tables[0] throws when the command produces no result set. The
                        // ExecuteList methods return an empty list in that case instead.
                        return ds.Tables[0];
                    }
                }
            }
        }

        public DataTable ExecuteTable(CommandType cmdType, string strconn, string cmdText, List<IDataParameter> parameter)
        {
            using (IDbConnection conn = this.CreateDbConn(strconn))
            {
                using (IDbCommand cmd = DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter))
                {
                    using (DataSet ds = new DataSet())
                    {
                        DbDataAdapter adapter = this.CreateDbDataAdapter(cmd);
                        adapter.Fill(ds);
                        // Throws when there is no result set, as in the write-flag overload.
                        return ds.Tables[0];
                    }
                }
            }
        }


        private static IDbCommand PrepareCommand(IDbConnection conn, CommandType cmdType, string cmdText, List<IDataParameter> parameter) 
        {
            return DataSourceBase.PrepareCommand(conn, null, cmdType, cmdText, parameter);
        }

        /// <summary>
        /// All connection handling goes through here. It opens only when State is Closed, so an
        /// already open connection passed in is used as it is.
        /// </summary>
        private static IDbCommand PrepareCommand(IDbConnection conn, IDbTransaction trans, CommandType cmdType, string cmdText, List<IDataParameter> parameter)
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;
            // Every caller in this class passes null, so commands built here are not part of a
            // database transaction even inside ExecuteTransaction.
            if (trans != null)
            {
                cmd.Transaction = trans;
            }

            // The parameter objects from the list are added as they are, in list order. A null
            // list means no parameters.
            if (parameter != null)
            {
                foreach (IDataParameter p in parameter)
                {
                    cmd.Parameters.Add(p);
                }
            }

            return cmd;
        }




        /// <summary>
        /// Each operation disposes its own connection, so the instance holds no open connection to
        /// release here.
        /// </summary>
        public void Close() { }

        public void Dispose() { }

        /// <summary>
        /// 数据写入实体对象，组合sql语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Insert<T>(T t) where T : new()
        {
            // Always goes to the write connection.
            ORMHelper.InsertModel<T>(t, true, this);
        }

        /// <summary>
        /// 数据写入实体对象，组合sql语句 自定义写入表名
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Insert_TableName<T>(T t, string tableName) where T : new()
        {
            ORMHelper.InsertModel_TableName<T>(t, tableName, true, this);
        }
        /// <summary>
        /// 数据写入实体对象，组合sql语句 自定义连接字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Insert<T>(T t, string strconn) where T : new()
        {
            ORMHelper.InsertModel<T>(t, strconn, this);
        }

        /// <summary>
        /// 数据写入实体对象，组合sql语句 自定义写入表名
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Insert_TableName<T>(T t, string tableName, string strconn) where T : new()
        {
            ORMHelper.InsertModel_TableName<T>(t, tableName, strconn, this);
        }

        /// <summary>
        /// Runs on the caller's connection and command, so it joins whatever transaction that
        /// command carries, as set up by ExecuteTransaction.
        /// </summary>
        public void Insert_Trans<T>(T t, IDbConnection conn, IDbCommand command) where T : new()
        {
            ORMHelper.InsertModel_Trans<T>(t, this, conn, command);
        }
        /// <summary>
        /// 数据更新实体对象，组合sql语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Update<T>(T t) where T : new()
        {
            // Always goes to the write connection.
            ORMHelper.UpdateModelById<T>(t, true, this);
        }
        /// <summary>
        /// 数据更新实体对象，组合sql语句 自定义写入表名
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Update_TableName<T>(T t, string tableName) where T : new()
        {
            ORMHelper.UpdateModelById_TableName<T>(t, true, tableName, this);
        }
        /// <summary>
        /// 数据更新实体对象，组合sql语句 自定义连接字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Update<T>(T t, string strconn) where T : new()
        {
            ORMHelper.UpdateModelById<T>(t, strconn, this);
        }
        /// <summary>
        /// 数据更新实体对象，组合sql语句 自定义写入表名
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Update_TableName<T>(T t, string tableName, string strconn) where T : new()
        {
            ORMHelper.UpdateModelById_TableName<T>(t, strconn, tableName, this);
        }

        /// <summary>
        /// Runs on the caller's command and joins its transaction, which is how UpdateList keeps
        /// every item in one commit.
        /// </summary>
        public void Update_Trans<T>(T t, IDbConnection conn, IDbCommand command) where T : new()
        {
            ORMHelper.UpdateModelById_Trans<T>(t, this, conn, command);
        }
        /// <summary>
        /// 列表批量数据更新，采用事物统一提交(ID相关更新)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ts"></param>
        public void UpdateList<T>(List<T> ts) where T : new()
        {
            // One connection and one command carry every update, so all items share myTrans and
            // commit or roll back together.
            using (IDbConnection conn = this.CreateDbConn(true))
            {
                // Opened directly instead of through PrepareCommand, so CreateDbConn must return a
                // connection that is not yet open.
                conn.Open();
                IDbCommand command = conn.CreateCommand();
                command.CommandType = CommandType.Text;

                using (IDbTransaction myTrans = conn.BeginTransaction())
                {
                    try
                    {
                        // Must be set before the loop; updates run on this command before the
                        // assignment would fall outside the transaction.
                        command.Transaction = myTrans;
                        // An empty list commits an empty transaction and changes nothing.
                        foreach (T m in ts)
                        {
                            this.Update_Trans<T>(m, conn, command);
                        }
                        myTrans.Commit();
                    }
                    catch
                    {
                        // Any exception from any item undoes every update in the list, and the
                        // exception is then passed on to the caller.
                        myTrans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 事物提交
        /// </summary>
        /// <param name="callback"></param>
        public void ExecuteTransaction(TransCallback callback)
        {
            // Uses CreateDbConnection, which is the write connection.
            using (IDbConnection conn = this.CreateDbConnection())
            {
                conn.Open();
                IDbCommand command = conn.CreateCommand();
                command.CommandType = CommandType.Text;
                using (IDbTransaction myTrans = conn.BeginTransaction())
                {
                    try
                    {
                        // The callback receives conn and a command already bound to myTrans. Only
                        // work done through that command, for example via Insert_Trans,
                        // Update_Trans or the command-taking ExecuteNonQuery, is part of the
                        // transaction. The ExecuteNonQuery overload that takes only a connection
                        // builds a new command with no transaction.
                        command.Transaction = myTrans;
                        callback(conn, command);
                        myTrans.Commit();
                    }
                    catch
                    {
                        // Any exception thrown by the callback undoes all its work through the
                        // command, and the exception is then passed on to the caller.
                        myTrans.Rollback();
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// 删除实体相关数据行，根据事物模型自动判断
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Delete<T>(T t) where T : new()
        {
            // Always goes to the write connection.
            ORMHelper.DeleteModelById<T>(t, true, this);
        }
        /// <summary>
        /// 删除实体相关数据行，自定义连接字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        public void Delete<T>(T t, string strconn) where T : new()
        {
            ORMHelper.DeleteModelById<T>(t, strconn, this);
        } 
        /// <summary>
        /// 通用查询，返回对象列表；              select * from tableName
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<T> ExecuteList<T>(string sql, bool write) where T : new() 
        {
            using (DataSet ds = this.ExecuteDataSet(sql, write))
            {
                // Never returns null: there is an empty list when no result set comes back. Only
                // the first table is mapped, and further result sets are ignored.
                if (ds == null || ds.Tables.Count == 0)
                {
                    return new List<T>();
                }
                else
                {
                    return ORMHelper.TbToModelList<T>(ds.Tables[0]);
                }
            }
        }
        
        public List<T> ExecuteList<T>(string sql) where T : new()
        {
            // Defaults to the read connection.
            return this.ExecuteList<T>(sql, false);
        }
        /// <summary>
        /// 通用查询，返回对象列表 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="procname"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<T> ExecuteListByProc<T>(string procname, bool write, List<IDataParameter> parameter) where T : new() 
        {
            //初始化
            using (DataSet ds = this.ExecuteDataSet(CommandType.StoredProcedure, write, procname, parameter))
            {
                // Empty list when the procedure returns no result set. Only the first table is
                // mapped.
                if (ds == null || ds.Tables.Count == 0)
                {
                    return new List<T>();
                }
                else
                {
                    return ORMHelper.TbToModelList<T>(ds.Tables[0]);
                }
            }
        }
        
        public List<T> ExecuteListByProc<T>(string procname, List<IDataParameter> parameter) where T : new()
        {
            // Defaults to the read connection.
            return this.ExecuteListByProc<T>(procname, false, parameter);
        }

        /// <summary>
        /// 通用查询，返回单个对象                        select top 1 * from tableName
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public T ExecuteOne<T>(string sql, bool write)where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(sql, write))
            {
                // With no row this returns default(T), which is null for reference types, so
                // callers must check. Only the first row is mapped and later rows are ignored.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return default(T);
                }
                else
                {
                    return ORMHelper.RowToModel<T>(ds.Tables[0].Rows[0]);
                }
            }
        }
        
        public T ExecuteOne<T>(string sql) where T : new()
        {
            // Defaults to the read connection.
            return this.ExecuteOne<T>(sql, false);
        }
        /// <summary>
        /// 通用查询，返回单个对象，存储过程
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="procname"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public T ExecuteOneByProc<T>(string procname, bool write, List<IDataParameter> parameter) where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(CommandType.StoredProcedure, write, procname, parameter))
            {
                // default(T) when the procedure returns no row. Only the first row is mapped.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return default(T);
                }
                else
                {
                    return ORMHelper.RowToModel<T>(ds.Tables[0].Rows[0]);
                }
            }
        }

        public T ExecuteOneByProc<T>(string procname, List<IDataParameter> parameter) where T : new()
        {
            // Defaults to the read connection.
            return this.ExecuteOneByProc<T>(procname, false, parameter);
        }

        public IDataParameter CreateParameterSingle(string parametername, object parametervalue)
        {
            return this.CreateParameter(parametername, parametervalue);
        }

        public List<T> ExecuteList<T>(string sql, string strconn) where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(sql, strconn))
            {
                if (ds == null || ds.Tables.Count == 0)
                {
                    return new List<T>();
                }
                else
                {
                    return ORMHelper.TbToModelList<T>(ds.Tables[0]);
                }
            }
        }

        public List<T> ExecuteListByProc<T>(string procname, string strconn, List<IDataParameter> parameter) where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(CommandType.StoredProcedure, strconn, procname, parameter))
            {
                if (ds == null || ds.Tables.Count == 0)
                {
                    return new List<T>();
                }
                else
                {
                    return ORMHelper.TbToModelList<T>(ds.Tables[0]);
                }
            }
        }

        public T ExecuteOne<T>(string sql, string strconn) where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(sql, strconn))
            {
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return default(T);
                }
                else
                {
                    return ORMHelper.RowToModel<T>(ds.Tables[0].Rows[0]);
                }
            }

        }

        public T ExecuteOneByProc<T>(string procname, string strconn, List<IDataParameter> parameter) where T : new()
        {
            using (DataSet ds = this.ExecuteDataSet(CommandType.StoredProcedure, strconn, procname, parameter))
            {
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return default(T);
                }
                else
                {
                    return ORMHelper.RowToModel<T>(ds.Tables[0].Rows[0]);
                }
            }
        }
        #endregion
    }
}
