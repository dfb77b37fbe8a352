/*
 * Builds work orders with fixed numbers, dates, lines, shifts and states, then runs the work-order
 * search, start and cancel against them. It also checks which in-production order the monitoring
 * reads, how many minutes a count excludes for a break, and how local readings after a time are
 * picked.
 */
using ELVITO.Entities;
using ELVITO.LIB;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    /// <summary>
    /// The work-order screen: search, start, cancel and the sources of a row's figures.
    /// </summary>
    public class WorkOrderTests
    {
        FMyTMs _ms = new FMyTMs();

        [Fact]
        public void SearchFiltersByLineAndShiftWithInProductionFirstAndCompletedLast()
        {
            // The search reads each state's name from these codes.
            Db.OrderStates();
            // T4S3 is on another line, T4S2 on the night shift, and T4S5 falls outside the
            // February range.
            Db.Order("T4S1", "2001-02-01", "T4A", "D", "300", 10);
            Db.Order("T4S2", "2001-02-02", "T4A", "N", "100", 10);
            Db.Order("T4S3", "2001-02-03", "T4B", "D", "200", 10);
            Db.Order("T4S4", "2001-02-04", "T4A", "D", "200", 10);
            Db.Order("T4S5", "2001-03-01", "T4A", "D", "200", 10);
            Func<string, string, IEnumerable<string>> search = (strLine, strShift) =>
                _ms.GetWorkOrder("2001-02-01", "2001-02-28", strLine, strShift).Select(o => o.sName + ":" + (o.stat_bc == "200" ? "" : o.wo_no));

            // The line and shift "0" mean all. States run 200, then 100, then 300, which is not
            // the order of their codes.
            Assert.Equal(new[] { "생산중:", "생산중:", "작업지시:T4S2", "생산완료:T4S1" }, search("0", "0"));
            Assert.Equal(new[] { "생산중:", "생산중:", "생산완료:T4S1" }, search("0", "D"));
            Assert.Equal(new[] { "생산중:", "작업지시:T4S2", "생산완료:T4S1" }, search("T4A", "0"));
            // On line T4A in the day shift, only T4S4 (200) and T4S1 (300) remain, in that order.
            Assert.Equal(new[] { "T4S4", "T4S1" }, _ms.GetWorkOrder("2001-02-01", "2001-02-28", "T4A", "D").Select(o => o.wo_no));
        }

        [Fact]
        public void StartAddsOneNumberedResultAndCancelRemovesIt()
        {
            Db.Order("T4W1", "2001-04-01", "T4A", "D", "100", 10);

            Assert.True(_ms.SetWorkStart("T4W1"));
            // A second start of the same order gives false.
            Assert.False(_ms.SetWorkStart("T4W1"));
            Assert.Equal("200", _ms.GetAlreadyWork("T4W1"));
            XMESWORKORDER wo = _ms.GetWorkOrder("2001-04-01", "2001-04-01", "T4A", "0").Single();
            // Starting gives a result number that begins with today's date, and a start time.
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), wo.sPwNo);
            Assert.NotNull(wo.sSDt);

            // Cancelling returns the order to 100 and deletes its result row; MySQL's COUNT comes
            // back as a long, hence 0L.
            Assert.True(_ms.SetWorkCancel(wo.wo_no, wo.sPwNo));
            Assert.Equal("100", _ms.GetAlreadyWork("T4W1"));
            Assert.Equal(0L, Db.Sql(Db.Mes, "SELECT COUNT(*) FROM product_result WHERE wo_no='T4W1'"));
        }

        [Fact]
        public void FiguresComeFromTheMonitoredOrderTheBreaksAndTheNewestCount()
        {
            // T4M1 and T4M2 are both in production on line "100". T4M3 is only ordered, and T4M4
            // is on another line with no result row.
            Db.Order("T4M1", "2099-01-01", "100", "D", "200", 500);
            Db.Order("T4M2", "2099-01-02", "100", "D", "200", 700);
            Db.Order("T4M3", "2099-01-03", "100", "D", "100", 900);
            Db.Order("T4M4", "2099-01-04", "T4A", "D", "200", 900);
            Db.Sql(Db.Mes, "INSERT INTO product_result (pw_no, wo_no, start_dt) VALUES ('T4M1P', 'T4M1', NOW()), ('T4M2P', 'T4M2', '2099-01-02 08:00')");

            XPCMONITORING tmd = _ms.GetMonitoringInfo();
            // T4M2 is chosen: it has both the later date and the later start of the two
            // in-production orders.
            Assert.Equal("T4M2", tmd.wo_no);
            Assert.Equal(700, tmd.wo_qty);
            Assert.Equal(new DateTime(2099, 1, 2, 8, 0, 0), tmd.sSDt);

            // A break of ten minutes inside the last hour.
            Db.Sql(Db.Mes, "DELETE FROM product_worktime_off");
            // The break runs from thirty to twenty minutes ago.
            Db.Sql(Db.Mes, "INSERT INTO product_worktime_off (start_tm, end_tm) VALUES (SUBTIME(CURTIME(), '00:30:00'), SUBTIME(CURTIME(), '00:20:00'))");
            XMESRESTCOUNT rmd = new XMESRESTCOUNT() { startDate = (string)Db.Sql(Db.Mes, "SELECT DATE_FORMAT(NOW() - INTERVAL 60 MINUTE, '%Y-%m-%d %H:%i')") };
            // Sixty minutes less the ten-minute break gives 50, and the range allows for the clock
            // turning a minute between the two reads.
            Assert.InRange(_ms.SetProductCount(rmd), 50, 51);

            Db.Sql(Db.Local, "DELETE FROM XPCDATA WHERE DAT_StartDT >= '2098-01-01'");
            Db.Sql(Db.Local, "INSERT INTO XPCDATA (DAT_StartDT, DAT_LED4) VALUES ('2098-01-01 09:00', 5), ('2098-01-01 11:00', 80), ('2098-01-01 10:30', 40)");
            XPCDATA dat = new XPCDATA() { DAT_Idx = -1, DAT_StartDT = new DateTime(2098, 1, 1, 10, 0, 0) };
            // With DAT_Idx -1, only readings at or after 10:00 come back, newest first: 11:00
            // (80), then 10:30 (40).
            Assert.Equal(new[] { 80, 40 }, XProc.GetProc(eSP.XPCDATA_GET, dat).Select(d => d.DAT_LED4));
        }
    }
}
