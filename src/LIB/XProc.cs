using ELVITO.Entities;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Configuration;

namespace ELVITO.LIB
{
    /// <summary>
    /// Calls the local store's procedure named by the eSP member, with the object's properties as
    /// its parameters.
    /// </summary>
    public static class XProc
    {
        static string strConn = ConfigurationManager.ConnectionStrings["LOCAL"].ConnectionString;

        /// <summary>
        /// The rows the procedure returns; null when the call fails.
        /// </summary>
        public static List<T> GetProc<T>(eSP sp, T obj) where T : new()
        {
            try
            {
                return DBMySQL.mDT2List<T>(DBMySQL.Fill(DBMySQL.ProcCommand(new MySqlConnection(strConn), sp.ToString(), obj)));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The affected count; a failure reaches the caller.
        /// </summary>
        public static int SetProc(eSP sp, object obj)
        {
            return DBMySQL.Execute(DBMySQL.ProcCommand(new MySqlConnection(strConn), sp.ToString(), obj));
        }
    }
}
