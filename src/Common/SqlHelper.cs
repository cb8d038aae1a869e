using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Web;

namespace ZoomLa.Common
{
    /// <summary>
    /// Data access for the BLL classes, through the provider that the "Exam" connection string names.
    /// Values are passed as parameters @p0, @p1, ... On first use the schema (App_Data/schema.sql)
    /// is run.
    /// </summary>
    public static class SqlHelper
    {
        private static bool schemaReady;

        private static DbCommand CreateCommand(string sql, object[] args)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Exam"];
            DbConnection conn = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            conn.ConnectionString = settings.ConnectionString;
            conn.Open();
            DbCommand cmd = conn.CreateCommand();
            if (!schemaReady)
            {
                cmd.CommandText = File.ReadAllText(HttpRuntime.AppDomainAppPath + "App_Data/schema.sql");
                cmd.ExecuteNonQuery();
                schemaReady = true;
            }
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@p" + i;
                param.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(param);
            }
            return cmd;
        }

        public static DataTable ExecuteTable(string sql, params object[] args)
        {
            using (DbCommand cmd = CreateCommand(sql, args))
            using (cmd.Connection)
            {
                DataTable table = new DataTable();
                table.Load(cmd.ExecuteReader());
                return table;
            }
        }

        /// <summary>
        /// Runs sql and returns the number of rows it changed.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (DbCommand cmd = CreateCommand(sql, args))
            using (cmd.Connection)
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the new row's id.
        /// </summary>
        public static int Insert(string sql, params object[] args)
        {
            using (DbCommand cmd = CreateCommand(sql + "; SELECT last_insert_rowid();", args))
            using (cmd.Connection)
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The rows of the query, each as a model whose properties take the columns of the same name.
        /// </summary>
        public static List<T> GetList<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in ExecuteTable(sql, args).Rows)
            {
                T model = new T();
                foreach (DataColumn column in row.Table.Columns)
                {
                    PropertyInfo property = typeof(T).GetProperty(column.ColumnName);
                    if (property != null && row[column] != DBNull.Value)
                    {
                        property.SetValue(model, Convert.ChangeType(row[column], property.PropertyType), null);
                    }
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// The first row of the query as a model, or an empty model when there is none.
        /// </summary>
        public static T GetModel<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = GetList<T>(sql, args);
            return list.Count > 0 ? list[0] : new T();
        }
    }
}
