/*
 * Takes one work order through start, local defect and downtime entry, and finish, in the dialog's
 * order. It then checks that the plant database holds the same figures, defect numbers and
 * stoppage numbers as the local store. The local rows and the plant rows are linked by numbers
 * that the upload calls return and the test writes back.
 */
using ELVITO.Entities;
using System;
using System.Linq;
using Xunit;

namespace Kiosk.Tests
{
    /// <summary>
    /// The production finish, through the calls the finish dialog makes, in its order.
    /// </summary>
    public class FinishTests
    {
        FMyTMs _ms = new FMyTMs();
        FromMs _fms = new FromMs();

        [Fact]
        public void FinishUploadsTheResultTheDefectsAndTheStoppagesAndCompletesTheOrder()
        {
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            Db.Order("T6W1", strToday, "T6L", "D", "100", 100);
            _ms.SetWorkStart("T6W1");
            // The search covers today's orders on line T6L in every shift, and Single throws if
            // any other order is found there.
            XMESWORKORDER wo = _ms.GetWorkOrder(strToday, strToday, "T6L", "0").Single();
            _fms.DelBad(wo.wo_no);
            _fms.SetBad(wo.wo_no, strToday, "B1", "찍힘", 3, wo.fac_cd, wo.wc_cd, wo.sPwNo);
            _fms.SetBad(wo.wo_no, strToday, "B2", "긁힘", 2, wo.fac_cd, wo.wc_cd, wo.sPwNo);
            // The cause code is put in the local store so that SetStop can turn the name "T6 금형교체"
            // into T6S1, since Db.Stop leaves the code empty.
            Db.Sql(Db.Local, "DELETE FROM XPCNONWORK WHERE XNW_CD = 'T6S1'");
            Db.Sql(Db.Local, "INSERT INTO XPCNONWORK (XNW_CD, XNW_NM) VALUES ('T6S1', 'T6 금형교체')");
            _fms.DelStop(wo.wo_no);
            _fms.SetStop(Db.Stop(wo.wo_no, "T6 금형교체", strToday + " 09:00", 30));
            // Starting the order has moved it to state 200.
            Assert.Equal("200", _ms.GetAlreadyWork(wo.wo_no));

            // The result reports 90 good and 5 bad, which gives the produced 95 checked below; the
            // 100 ordered comes from the order itself.
            _ms.SetProductResult(new XMESPRODUCTRESULT()
            {
                p_pw_no = wo.sPwNo, p_pw_grp_no = wo.sPwNo, p_wrk_dt = strToday, p_wo_no = wo.wo_no, p_itm_id = wo.itm_id,
                p_ok_qty = "90", p_bad_qty = "5", p_worker_id = "E1", p_worker_cnt = 1, rl_wc_cd = wo.wc_cd, p_reg_id = "T6U"
            });
            // Each local defect is uploaded, and the defect number it gets is stored back on the
            // local row.
            foreach (var item in _fms.GetBadInfo(new XPCBAD() { XBD_WoNo = wo.wo_no, XBD_FacCd = wo.fac_cd, XBD_WcCd = wo.wc_cd }))
            {
                string strBadNo = _ms.SetResultBad(item.XBD_Bc, item.XBD_Qty, wo.sPwNo, item.XBD_FacCd, item.XBD_WcCd, "T6U", wo.wo_no);
                _fms.SetBadResult(wo.wo_no, item.XBD_Bc, strBadNo, wo.sPwNo);
            }
            // Each stoppage is uploaded the same way, and its stop number is written back against
            // the local sequence code.
            foreach (var item in _fms.GetStop(new XPCUNOPER() { UOP_WoNo = wo.wo_no }))
            {
                string strStopNo = _ms.SetResultStop(item.UOP_StopCd, item.UOP_StartDt, item.UOP_EndDt, item.UOP_StopMin, wo.wo_no, wo.sPwNo, item.UOP_FacCd, item.UOP_WcCd, item.UOP_StopDt, item.UOP_DnBc, "T6U");
                _fms.SetStopResult(item.UOP_SeqCd, strStopNo, wo.sPwNo);
            }
            // Completing the order moves it to state 300.
            _ms.SetWorkComplete(wo.wo_no, wo.sPwNo);

            Assert.Equal("300", _ms.GetAlreadyWork(wo.wo_no));
            XMESGETPRODUCTRESULT pr = _ms.GetProductResult(wo.sPwNo).Single();
            Assert.Equal("100:95:90:5", pr.wo_qty + ":" + pr.prd_qty + ":" + pr.ok_qty + ":" + pr.bad_qty);
            // Plant and local rows are compared as number, code and quantity, so this holds only
            // if every written-back number matches its plant row.
            Assert.Equal(Db.Column(Db.Mes, "SELECT CONCAT(bad_no, bad_bc, bad_qty) FROM quality_bad WHERE pw_no=@p0", wo.sPwNo),
                Db.Sorted(_fms.GetBadInfo(new XPCBAD() { XBD_WoNo = wo.wo_no, XBD_FacCd = wo.fac_cd, XBD_WcCd = wo.wc_cd }).Select(b => b.XBD_BadNo + b.XBD_Bc + b.XBD_Qty)));
            // Two defects were entered, so the plant must hold exactly two rows.
            Assert.Equal(2, Db.Column(Db.Mes, "SELECT bad_no FROM quality_bad WHERE pw_no=@p0", wo.sPwNo).Count);
            XPCUNOPER stop = _fms.GetStop(new XPCUNOPER() { UOP_WoNo = wo.wo_no }).Single();
            // The plant returns the start time with seconds, and the cause code is the one that
            // was resolved from the name.
            Assert.Equal(new[] { stop.UOP_StopNo + ":T6S1:30:" + strToday + " 09:00:00" },
                Db.Column(Db.Mes, "SELECT CONCAT(stop_no, ':', stop_cd, ':', stop_min, ':', start_dt) FROM product_result_stop WHERE pw_no=@p0", wo.sPwNo));
            Assert.Equal(wo.sPwNo, stop.UOP_PwNo);
        }
    }
}
