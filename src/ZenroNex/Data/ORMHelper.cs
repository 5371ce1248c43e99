// Stands in for the lost mapper between entities and tables: the [Table] attribute (or the class
// name) names the table, each [Column] property a column; IsPrimary columns form the key and an
// IsIdentity column is filled by the database on insert. Values always travel as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

namespace ZenroNex.Data
{
    internal static class ORMHelper
    {
        private class ColumnInfo
        {
            public PropertyInfo Property;
            public ColumnAttribute Column;
        }

        private static string GetTableName(Type type)
        {
            object[] attrs = type.GetCustomAttributes(typeof(TableAttribute), true);
            if (attrs.Length > 0 && !string.IsNullOrEmpty(((TableAttribute)attrs[0]).TableName))
            {
                return ((TableAttribute)attrs[0]).TableName;
            }
            return type.Name;
        }

        private static List<ColumnInfo> GetColumns(Type type)
        {
            List<ColumnInfo> columns = new List<ColumnInfo>();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                object[] attrs = property.GetCustomAttributes(typeof(ColumnAttribute), true);
                if (attrs.Length > 0 && property.CanRead)
                {
                    ColumnInfo info = new ColumnInfo();
                    info.Property = property;
                    info.Column = (ColumnAttribute)attrs[0];
                    if (string.IsNullOrEmpty(info.Column.Name))
                    {
                        info.Column.Name = property.Name;
                    }
                    columns.Add(info);
                }
            }
            return columns;
        }

        private static string AddParameter(DataSourceBase ds, List<IDataParameter> ps, ColumnInfo c, object entity)
        {
            object value = c.Property.GetValue(entity, null);
            if (value is Enum)
            {
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            }
            ps.Add(ds.CreateParameter(c.Column.Name, value ?? DBNull.Value));
            return ds.DataParameterVer + c.Column.Name;
        }

        private static string BuildInsert(object entity, string table, DataSourceBase ds, List<IDataParameter> ps, out ColumnInfo identity)
        {
            identity = null;
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (ColumnInfo c in GetColumns(entity.GetType()))
            {
                if (c.Column.IsIdentity)
                {
                    identity = c;
                    continue;
                }
                if (names.Length > 0)
                {
                    names.Append(", ");
                    values.Append(", ");
                }
                names.Append(c.Column.Name);
                values.Append(AddParameter(ds, ps, c, entity));
            }
            return "INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")";
        }

        private static string BuildWhereKey(object entity, DataSourceBase ds, List<IDataParameter> ps)
        {
            StringBuilder where = new StringBuilder();
            foreach (ColumnInfo c in GetColumns(entity.GetType()))
            {
                if (!c.Column.IsPrimary)
                {
                    continue;
                }
                where.Append(where.Length == 0 ? " WHERE " : " AND ");
                where.Append(c.Column.Name).Append(" = ").Append(AddParameter(ds, ps, c, entity));
            }
            if (where.Length == 0)
            {
                throw new InvalidOperationException(entity.GetType().Name + " has no primary key column.");
            }
            return where.ToString();
        }

        private static string BuildUpdate(object entity, string table, DataSourceBase ds, List<IDataParameter> ps)
        {
            StringBuilder set = new StringBuilder();
            foreach (ColumnInfo c in GetColumns(entity.GetType()))
            {
                if (c.Column.IsPrimary || c.Column.IsIdentity)
                {
                    continue;
                }
                if (set.Length > 0)
                {
                    set.Append(", ");
                }
                set.Append(c.Column.Name).Append(" = ").Append(AddParameter(ds, ps, c, entity));
            }
            return "UPDATE " + table + " SET " + set + BuildWhereKey(entity, ds, ps);
        }

        private static void SetIdentity(object entity, ColumnInfo identity, int autoid)
        {
            if (identity != null && identity.Property.CanWrite)
            {
                identity.Property.SetValue(entity, Convert.ChangeType(autoid, identity.Property.PropertyType), null);
            }
        }

        public static void InsertModel<T>(T t, bool write, DataSourceBase ds)
        {
            InsertModel_TableName<T>(t, GetTableName(typeof(T)), write, ds);
        }

        public static void InsertModel_TableName<T>(T t, string tableName, bool write, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ColumnInfo identity;
            string sql = BuildInsert(t, tableName, ds, ps, out identity);
            int autoid = 0;
            ds.ExecuteNonQuery(ref autoid, CommandType.Text, write, sql, ps);
            SetIdentity(t, identity, autoid);
        }

        public static void InsertModel<T>(T t, string strconn, DataSourceBase ds)
        {
            InsertModel_TableName<T>(t, GetTableName(typeof(T)), strconn, ds);
        }

        public static void InsertModel_TableName<T>(T t, string tableName, string strconn, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ColumnInfo identity;
            string sql = BuildInsert(t, tableName, ds, ps, out identity);
            int autoid = 0;
            ds.ExecuteNonQuery(ref autoid, CommandType.Text, strconn, sql, ps);
            SetIdentity(t, identity, autoid);
        }

        public static void InsertModel_Trans<T>(T t, DataSourceBase ds, IDbConnection conn, IDbCommand command)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ColumnInfo identity;
            Run(command, BuildInsert(t, GetTableName(typeof(T)), ds, ps, out identity), ps);
        }

        public static void UpdateModelById<T>(T t, bool write, DataSourceBase ds)
        {
            UpdateModelById_TableName<T>(t, write, GetTableName(typeof(T)), ds);
        }

        public static void UpdateModelById_TableName<T>(T t, bool write, string tableName, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ds.ExecuteNonQuery(CommandType.Text, write, BuildUpdate(t, tableName, ds, ps), ps);
        }

        public static void UpdateModelById<T>(T t, string strconn, DataSourceBase ds)
        {
            UpdateModelById_TableName<T>(t, strconn, GetTableName(typeof(T)), ds);
        }

        public static void UpdateModelById_TableName<T>(T t, string strconn, string tableName, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            ds.ExecuteNonQuery(CommandType.Text, strconn, BuildUpdate(t, tableName, ds, ps), ps);
        }

        public static void UpdateModelById_Trans<T>(T t, DataSourceBase ds, IDbConnection conn, IDbCommand command)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            Run(command, BuildUpdate(t, GetTableName(typeof(T)), ds, ps), ps);
        }

        public static void DeleteModelById<T>(T t, bool write, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            string sql = "DELETE FROM " + GetTableName(typeof(T)) + BuildWhereKey(t, ds, ps);
            ds.ExecuteNonQuery(CommandType.Text, write, sql, ps);
        }

        public static void DeleteModelById<T>(T t, string strconn, DataSourceBase ds)
        {
            List<IDataParameter> ps = new List<IDataParameter>();
            string sql = "DELETE FROM " + GetTableName(typeof(T)) + BuildWhereKey(t, ds, ps);
            ds.ExecuteNonQuery(CommandType.Text, strconn, sql, ps);
        }

        private static void Run(IDbCommand command, string sql, List<IDataParameter> ps)
        {
            command.CommandText = sql;
            command.Parameters.Clear();
            foreach (IDataParameter p in ps)
            {
                command.Parameters.Add(p);
            }
            command.ExecuteNonQuery();
        }

        public static List<T> TbToModelList<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                list.Add(RowToModel<T>(row));
            }
            return list;
        }

        /// <summary>
        /// Fills a new T from the row: each [Column] property, or else each property of the same
        /// name as a column, that the row holds a value for.
        /// </summary>
        public static T RowToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            Dictionary<string, string> byProperty = new Dictionary<string, string>();
            foreach (ColumnInfo c in GetColumns(typeof(T)))
            {
                byProperty[c.Property.Name] = c.Column.Name;
            }
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                string column;
                if (!byProperty.TryGetValue(property.Name, out column))
                {
                    column = property.Name;
                }
                if (!property.CanWrite || !row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                {
                    continue;
                }
                Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = row[column];
                if (target.IsEnum)
                {
                    value = Enum.ToObject(target, Convert.ToInt64(value));
                }
                else if (!target.IsInstanceOfType(value))
                {
                    value = Convert.ChangeType(value, target);
                }
                property.SetValue(model, value, null);
            }
            return model;
        }
    }
}
