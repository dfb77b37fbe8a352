using ELVITO.Entities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using Xunit;

// The tests share the two databases, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kiosk.Tests
{
    /// <summary>
    /// Writes and reads the rows a test makes, straight in the plant database or the local store.
    /// </summary>
    static class Db
    {
        public static string Mes = ConfigurationManager.ConnectionStrings["MES"].ConnectionString;
        public static string Local = ConfigurationManager.ConnectionStrings["LOCAL"].ConnectionString;

        /// <summary>
        /// Runs the statement with @p0, @p1, ... as its values and returns the first column of
        /// its first row.
        /// </summary>
        public static object Sql(string strConn, string strQuery, params object[] values)
        {
            return Table(strConn, strQuery, values).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();
        }

        /// <summary>
        /// The first column of every row, as text, sorted.
        /// </summary>
        public static List<string> Column(string strConn, string strQuery, params object[] values)
        {
            return Sorted(Table(strConn, strQuery, values).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>
        /// The status names the search sorts by.
        /// </summary>
        public static void OrderStates()
        {
            Db.Sql(Db.Mes, "INSERT IGNORE INTO basic_code (sCategory, cCode, sName) VALUES ('cOrderState', '100', '작업지시'), ('cOrderState', '200', '생산중'), ('cOrderState', '300', '생산완료')");
        }

        /// <summary>
        /// A work order of the given number, made anew, with no result row.
        /// </summary>
        public static void Order(string strWoNo, string strDate, string strLine, string strShift, string strState, int nQty)
        {
            Db.Sql(Db.Mes, "DELETE FROM product_result WHERE wo_no=@p0", strWoNo);
            Db.Sql(Db.Mes, "DELETE FROM product_order WHERE wo_no=@p0", strWoNo);
            Db.Sql(Db.Mes, "INSERT INTO product_order (wo_no, wo_dt, fac_cd, wc_cd, itm_id, wo_qty, dn_bc, stat_bc) VALUES (@p0, @p1, 'F1', @p2, 'I1', @p5, @p3, @p4)", strWoNo, strDate, strLine, strShift, strState, nQty);
        }

        /// <summary>
        /// An entry as the downtime screen fills it, its sequence and cause codes left empty.
        /// </summary>
        public static XPCUNOPER Stop(string strWoNo, string strCause, string strStart, int nMin)
        {
            return new XPCUNOPER()
            {
                UOP_SeqCd = "",
                UOP_StopCd = "",
                UOP_StopCdName = strCause,
                UOP_StartDt = strStart,
                UOP_EndDt = DateTime.Parse(strStart).AddMinutes(nMin).ToString("yyyy-MM-dd HH:mm"),
                UOP_StopMin = nMin,
                UOP_WcCd = "T5L",
                UOP_FacCd = "F1",
                UOP_DnBc = "D",
                UOP_WoNo = strWoNo,
                UOP_StopDt = "2026-01-02",
                UOP_RegID = "T5U"
            };
        }

        public static List<string> Sorted(IEnumerable<string> values)
        {
            return values.OrderBy(v => v, StringComparer.Ordinal).ToList();
        }

        static DataTable Table(string strConn, string strQuery, object[] values)
        {
            using (MySqlConnection con = new MySqlConnection(strConn))
            {
                MySqlCommand cmd = new MySqlCommand(strQuery, con);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
