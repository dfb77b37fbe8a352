/*
 * Shows one work order's number, item and quantity, and a worker list built from production staff.
 * It adds up the order's locally stored defect entries into the defect quantity. The good quantity
 * comes from the touch pad. On save it posts a production result to the plant and writes each
 * number the plant returns back into the local store. lstBad and nBadQty are read once in the
 * constructor and are what save uploads.
 */
using ELVITO.Controller;
using ELVITO.Entities;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ELVITO.Contents.WorkFinish
{
    /// <summary>
    /// ucWorkFinish.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucWorkFinish : UserControl
    {
        XMESWORKORDER workOrder;
        FromMs _fms = new FromMs();
        FMyTMs _ms = new FMyTMs();
        /// <summary>
        /// The order's local defect entries, whose total is the defect quantity.
        /// </summary>
        List<XPCBAD> lstBad;
        /// <summary>
        /// Sum of XBD_Qty over lstBad, sent as the result's defect quantity; entries of 3 and 2
        /// give 5.
        /// </summary>
        int nBadQty = 0;

        public ucWorkFinish(XMESWORKORDER _workOrder)
        {
            InitializeComponent();
            workOrder = _workOrder;
            lbWoNo.Content = _workOrder.wo_no;
            lbItem.Content = _workOrder.sItmName;
            lbWoQty.Content = String.Format("{0:#,##0}", _workOrder.wo_qty);

            XPCBAD XBad = new XPCBAD();
            XBad.XBD_WoNo = _workOrder.wo_no;
            XBad.XBD_FacCd = _workOrder.fac_cd;
            XBad.XBD_WcCd = _workOrder.wc_cd;
            // A null from GetBadInfo becomes an empty list, so the total stays 0 and save uploads
            // no defects.
            lstBad = _fms.GetBadInfo(XBad) ?? new List<XPCBAD>();
            foreach (var item in lstBad)
            {
                nBadQty += item.XBD_Qty;
            }
            // #,##0 groups thousands, so 1234 shows as 1,234 and 0 shows as 0.
            lbBadQty.Content = String.Format("{0:#,##0}", nBadQty);

            List<XPCEMPLOYEE> lstEmp = _fms.GetProdPerson();
            if (lstEmp != null)
            {
                foreach (var item in lstEmp)
                {
                    // Tag holds the employee code that save sends as the worker id; with a null
                    // list the box stays empty.
                    cbWorker.Items.Add(new ComboBoxEditItem() { Content = item.XEP_Name, Tag = item.XEP_Cd });
                }
            }
        }

        private void btnShowTouchPad_Click(object sender, RoutedEventArgs e)
        {
            // Cancel or an empty pad gives 0, and save then refuses because the label reads "0".
            lbOkQty.Content = TouchPadControl.GetValue().ToString();
        }

        /// <summary>
        /// Uploads the result, then each local defect and stoppage with the number the plant gives
        /// it, then completes the order. A failure shows its message and the order stays in
        /// production.
        /// </summary>
        private void btnSaveItem_Click(object sender, EventArgs e)
        {
            // Both checks read the controls themselves, so the quantity is the label's text as the
            // pad left it.
            if (cbWorker.SelectedItem == null || lbOkQty.Content.ToString() == "0")
            {
                DXMessageBox.Show("작업자와 양품수량을 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            try
            {
                XMESPRODUCTRESULT _pr = new XMESPRODUCTRESULT();
                _pr.p_pw_no = workOrder.sPwNo;
                // The result number fills both the result and the group number.
                _pr.p_pw_grp_no = workOrder.sPwNo;
                // The work date is today's local date, not the order's date.
                _pr.p_wrk_dt = DateTime.Now.ToString("yyyy-MM-dd");
                _pr.p_wo_no = workOrder.wo_no;
                _pr.p_itm_id = workOrder.itm_id;
                _pr.p_ok_qty = lbOkQty.Content.ToString();
                _pr.p_bad_qty = nBadQty.ToString();
                _pr.p_worker_id = ((ComboBoxEditItem)cbWorker.SelectedItem).Tag.ToString();
                _pr.p_worker_cnt = 1;
                _pr.rl_wc_cd = workOrder.wc_cd;
                _pr.p_reg_id = UserInfo.ID;
                // The result is posted first, and the defect and stoppage calls below pass the
                // same sPwNo.
                _ms.SetProductResult(_pr);

                foreach (var item in lstBad)
                {
                    string strBadNo = _ms.SetResultBad(item.XBD_Bc, item.XBD_Qty, workOrder.sPwNo, item.XBD_FacCd, item.XBD_WcCd, UserInfo.ID, workOrder.wo_no);
                    // The defect number the plant returned is stored against this order, defect
                    // code and result number.
                    _fms.SetBadResult(workOrder.wo_no, item.XBD_Bc, strBadNo, workOrder.sPwNo);
                }

                XPCUNOPER XNonOper = new XPCUNOPER();
                XNonOper.UOP_WoNo = workOrder.wo_no;
                // Stoppages are read from the local store at save time, selected by order number
                // alone.
                foreach (var item in _fms.GetStop(XNonOper))
                {
                    string strStopNo = _ms.SetResultStop(item.UOP_StopCd, item.UOP_StartDt, item.UOP_EndDt, item.UOP_StopMin, workOrder.wo_no, workOrder.sPwNo, item.UOP_FacCd, item.UOP_WcCd, item.UOP_StopDt, item.UOP_DnBc, UserInfo.ID);
                    _fms.SetStopResult(item.UOP_SeqCd, strStopNo, workOrder.sPwNo);
                }

                // Runs only after every upload above succeeded; an exception before it goes to the
                // catch and the window stays open.
                _ms.SetWorkComplete(workOrder.wo_no, workOrder.sPwNo);
                DXMessageBox.Show("생산완료 하였습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                Window.GetWindow(this).Close();
            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[SAVE ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnClose_Click(object sender, MouseButtonEventArgs e)
        {
            if (DXMessageBox.Show("창을 닫으시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Window.GetWindow(this).Close();
            }
        }
    }
}
