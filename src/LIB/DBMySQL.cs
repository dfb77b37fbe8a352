using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;

namespace ELVITO.LIB
{
    /// <summary>
    /// Queries and procedure calls against the plant database named by the "MES" connection string.
    /// </summary>
    public static class DBMySQL
    {
        static string strConn = ConfigurationManager.ConnectionStrings["MES"].ConnectionString;

        /// <summary>
        /// The rows of the query; null when it fails.
        /// </summary>
        public static DataTable mGetDT(string strQuery)
        {
            try
            {
                return Fill(new MySqlCommand(strQuery, new MySqlConnection(strConn)));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs an insert, update or delete and returns the affected count (-1 for a SELECT). A
        /// failure returns 0, or with bThrow raises its message with strMsg put before it.
        /// </summary>
        public static int mDML(string strQuery, bool bThrow, string strMsg)
        {
            try
            {
                return Execute(new MySqlCommand(strQuery, new MySqlConnection(strConn)));
            }
            catch (Exception ex)
            {
                if (bThrow)
                {
                    throw new Exception(strMsg + ex.Message, ex);
                }
                return 0;
            }
        }

        /// <summary>
        /// Calls the procedure with the object's properties as its parameters; a failure reaches the caller.
        /// </summary>
        public static void CallProcedure(string strProc, object obj)
        {
            Execute(ProcCommand(new MySqlConnection(strConn), strProc, obj));
        }

        /// <summary>
        /// The rows the procedure returns; null when it fails.
        /// </summary>
        public static DataTable CallProcedureCount(string strProc, object obj)
        {
            try
            {
                return Fill(ProcCommand(new MySqlConnection(strConn), strProc, obj));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// One T a row, each property set from the column of its name; a NULL leaves the default.
        /// </summary>
        public static List<T> mDT2List<T>(DataTable dt) where T : new()
        {
            List<T> lst = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                T obj = new T();
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    if (dt.Columns.Contains(p.Name) && dr[p.Name] != DBNull.Value)
                    {
                        p.SetValue(obj, Convert.ChangeType(dr[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                }
                lst.Add(obj);
            }
            return lst;
        }

        /// <summary>
        /// A call of the stored procedure with every public property of obj as a parameter of the same name.
        /// </summary>
        internal static MySqlCommand ProcCommand(MySqlConnection con, string strProc, object obj)
        {
            MySqlCommand cmd = new MySqlCommand(strProc, con);
            cmd.CommandType = CommandType.StoredProcedure;
            foreach (PropertyInfo p in obj.GetType().GetProperties())
            {
                cmd.Parameters.AddWithValue(p.Name, p.GetValue(obj) ?? DBNull.Value);
            }
            return cmd;
        }

        internal static DataTable Fill(MySqlCommand cmd)
        {
            using (cmd.Connection)
            {
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        internal static int Execute(MySqlCommand cmd)
        {
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
