/*
 * Puts finished results, breaks and equipment rows in place, then checks the plant calls against
 * totals worked out by hand. These are the month, day and week chart totals, the break flag, fresh
 * numbering and a local equipment update read back by line.
 */
using ELVITO.Entities;
using ELVITO.LIB;
using System;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    /// <summary>
    /// The public calls that no screen here makes yet: chart totals, the break count, numbering
    /// and the equipment look-up and update.
    /// </summary>
    public class PublicCallsTests
    {
        FMyTMs _ms = new FMyTMs();
        FromMs _fms = new FromMs();

        [Fact]
        public void ChartsTotalTheFinishedResultsByMonthDayAndWeek()
        {
            // A month of a year of its own, after the current month, so no other test's results share it;
            // the same month of the next year stays out of its total.
            DateTime month = new DateTime(2091, DateTime.Now.Month % 12 + 1, 1);
            // Three days ago falls inside the week that the weekly chart covers.
            DateTime day = DateTime.Today.AddDays(-3);
            Db.Sql(Db.Mes, "DELETE FROM product_result WHERE pw_no LIKE 'T8%'");
            // T8R3 has no work date, so it stays out of every total, which shows the charts group
            // by wrk_dt and not by start_dt.
            Db.Sql(Db.Mes, "INSERT INTO product_result (pw_no, wrk_dt, start_dt, wo_qty, prd_qty, ok_qty, bad_qty) VALUES "
                + "('T8R1', @p0, @p0, 100, 90, 85, 5), ('T8R2', @p1, @p1, 50, 40, 38, 2), ('T8R3', NULL, @p1, 70, 60, 60, 0), "
                + "('T8R4', @p2, @p2, 10, 9, 8, 1), ('T8R5', @p2, @p2, 20, 18, 16, 2), ('T8R6', @p3, @p3, 1, 1, 1, 0)", month, month.AddDays(1), day, month.AddYears(1));

            Func<XMESCHART_MONTH, string> totals = c => c.sdate + "/" + c.sday + ":" + c.tCnt + ":" + c.pCnt + ":" + c.oCnt + ":" + c.bCnt;
            string strMonth = month.ToString("yyyy-MM");
            // The month total is T8R1 plus T8R2: 100+50=150, 90+40=130, 85+38=123 and 5+2=7.
            Assert.Equal(new[] { strMonth + "/" + month.ToString("MM") + ":150:130:123:7" }, _ms.GetMonthData("2091").Select(totals));
            // Each day of the month gets its own row, holding only that day's result.
            Assert.Equal(new[] { strMonth + "/01:100:90:85:5", strMonth + "/02:50:40:38:2" }, _ms.GetDayData(strMonth).Select(totals));
            // T8R4 and T8R5 share the day: 10+20=30, 9+18=27, 8+16=24 and 1+2=3.
            XMESCHART_MONTH week = _ms.GetWeekData().Single(c => c.sday == day.ToString("MM-dd"));
            Assert.Equal("30:27:24:3", week.tCnt + ":" + week.pCnt + ":" + week.oCnt + ":" + week.bCnt);
        }

        [Fact]
        public void BreakCountIsOneInsideABreakAndZeroOutside()
        {
            Db.Sql(Db.Mes, "DELETE FROM product_worktime_off");
            // The break runs from five minutes before now to five minutes after, so the current
            // minute falls inside it.
            Db.Sql(Db.Mes, "INSERT INTO product_worktime_off (start_tm, end_tm) VALUES (SUBTIME(CURTIME(), '00:05:00'), ADDTIME(CURTIME(), '00:05:00'))");
            Assert.Equal(1, _ms.GetProdCount(DateTime.Now.ToString("yyyy-MM-dd HH:mm")).Single().work_off);

            // start_tm is set first, from the old end_tm, so the break moves to between ten and
            // twenty minutes from now.
            Db.Sql(Db.Mes, "UPDATE product_worktime_off SET start_tm = ADDTIME(end_tm, '00:05:00'), end_tm = ADDTIME(end_tm, '00:15:00')");
            Assert.Equal(0, _ms.GetProdCount(DateTime.Now.ToString("yyyy-MM-dd HH:mm")).Single().work_off);
        }

        [Fact]
        public void NumbersAreNewOnEveryCall()
        {
            string strFirst = _ms.GetPwNo("product_result");
            // A result number starts with today's date, and every call gives a new one.
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), strFirst);
            Assert.NotEqual(strFirst, _ms.GetPwNo("product_result"));
            Assert.NotEqual(_ms.GetBadNo(), _ms.GetBadNo());
            Assert.NotEqual(_ms.GetStopNo(), _ms.GetStopNo());
        }

        [Fact]
        public void EquipmentUpdateIsReadBackByLine()
        {
            Db.Sql(Db.Local, "DELETE FROM XPCEQUIP WHERE EQU_No LIKE 'T8%'");
            XPCEQUIP equ = new XPCEQUIP() { EQU_No = "T8F1", EQU_Name = "사출기", EQU_WcCd = "T8L" };
            // Two machines go onto line T8L, so the read back can show that the update changes
            // only one of them.
            XProc.SetProc(eSP.XPCEQUIP_SET, equ);
            XProc.SetProc(eSP.XPCEQUIP_SET, new XPCEQUIP() { EQU_No = "T8F2", EQU_Name = "금형기", EQU_WcCd = "T8L" });

            equ.EQU_Name = "사출기2";
            equ.EQU_ChkDept = "QA2";
            // The update changes one row.
            Assert.Equal(1, _fms.SetEquipUpdate(equ));
            // T8F2 keeps its name, and its check department, never set, shows as nothing.
            Assert.Equal(new[] { "T8F1:사출기2:QA2", "T8F2:금형기:" }, _fms.GetEquipInfo("T8L").Select(q => q.EQU_No + ":" + q.EQU_Name + ":" + q.EQU_ChkDept));
        }
    }
}
