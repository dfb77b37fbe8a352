/*
 * Saves local defect and downtime entries for two orders and reads them back. Each save first
 * deletes all of that order's entries and then adds them again one by one. Each check shows that
 * the second order's entry survives the other order's save.
 */
using ELVITO.Entities;
using ELVITO.LIB;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    /// <summary>
    /// The local defect and downtime entries, saved as the two registration screens save them:
    /// the order's entries deleted, then one set a row.
    /// </summary>
    public class RegistrationTests
    {
        FromMs _fms = new FromMs();

        [Fact]
        public void DefectSaveReplacesTheOrdersEntriesAndLeavesOtherOrders()
        {
            // A single entry on a second order must still be there after T5W1 is saved twice.
            _fms.DelBad("T5W2");
            _fms.SetBad("T5W2", "2026-01-01", "B9", "기타", 9, "F1", "T5L", "P2");

            _fms.DelBad("T5W1");
            _fms.SetBad("T5W1", "2026-01-02", "B2", "긁힘", 4, "F1", "T5L", "P1");
            _fms.SetBad("T5W1", "2026-01-02", "B1", "찍힘", 3, "F1", "T5L", "P1");
            XPCBAD bad = new XPCBAD() { XBD_WoNo = "T5W1", XBD_FacCd = "F1", XBD_WcCd = "T5L" };
            // The entries come back in the order they were saved, B2 before B1, not sorted by
            // code.
            Assert.Equal(new[] { "B2:긁힘:4", "B1:찍힘:3" }, _fms.GetBadInfo(bad).Select(b => b.XBD_Bc + ":" + b.XBD_Name + ":" + b.XBD_Qty));

            // Saving again replaces all three of the order's earlier entries with one.
            _fms.DelBad("T5W1");
            _fms.SetBad("T5W1", "2026-01-03", "B1", "찍힘", 6, "F1", "T5L", "P1");
            Assert.Equal(new[] { "B1:찍힘:6" }, _fms.GetBadInfo(bad).Select(b => b.XBD_Bc + ":" + b.XBD_Name + ":" + b.XBD_Qty));
            Assert.Single(_fms.GetBadInfo(new XPCBAD() { XBD_WoNo = "T5W2", XBD_FacCd = "F1", XBD_WcCd = "T5L" }));
        }

        [Fact]
        public void DowntimeSaveGivesEachEntryItsOwnSequenceAndItsCauseCode()
        {
            Db.Sql(Db.Local, "DELETE FROM XPCNONWORK WHERE XNW_CD LIKE 'T5%'");
            // Cause codes are put in the local store, so that a name given by Db.Stop can be
            // turned into its code.
            XProc.SetProc(eSP.XPCNONWORK_SET, new XPCNONWORK() { XNW_CD = "T5S1", XNW_NM = "T5 설비고장" });
            XProc.SetProc(eSP.XPCNONWORK_SET, new XPCNONWORK() { XNW_CD = "T5S2", XNW_NM = "T5 자재부족" });
            _fms.DelStop("T5W2");
            // Db.Stop leaves the sequence and the cause code empty, so SetStop has to fill both.
            _fms.SetStop(Db.Stop("T5W2", "T5 자재부족", "2026-01-02 08:00", 5));

            _fms.DelStop("T5W1");
            _fms.SetStop(Db.Stop("T5W1", "T5 설비고장", "2026-01-02 09:50", 75));
            _fms.SetStop(Db.Stop("T5W1", "T5 자재부족", "2026-01-02 13:00", 10));
            XPCUNOPER uop = new XPCUNOPER() { UOP_WoNo = "T5W1" };
            var lstStop = _fms.GetStop(uop);
            // The names have become T5S1 and T5S2, and the rows come back in order of start time.
            Assert.Equal(new[] { "T5S1:2026-01-02 09:50:75", "T5S2:2026-01-02 13:00:10" }, lstStop.Select(u => u.UOP_StopCd + ":" + u.UOP_StartDt + ":" + u.UOP_StopMin));
            // Each entry gets its own sequence, and none is left empty.
            Assert.NotEqual(lstStop[0].UOP_SeqCd, lstStop[1].UOP_SeqCd);
            Assert.DoesNotContain(lstStop, u => string.IsNullOrEmpty(u.UOP_SeqCd));

            _fms.DelStop("T5W1");
            _fms.SetStop(Db.Stop("T5W1", "T5 자재부족", "2026-01-03 10:00", 20));
            // The second save leaves only the 20-minute entry for T5W1, and T5W2 keeps its own.
            Assert.Equal(new[] { "T5S2:20" }, _fms.GetStop(uop).Select(u => u.UOP_StopCd + ":" + u.UOP_StopMin));
            Assert.Single(_fms.GetStop(new XPCUNOPER() { UOP_WoNo = "T5W2" }));
        }
    }
}
