using ELVITO.Entities;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ELVITO.Contents.WorkOrder
{
    /// <summary>
    /// ucKIOSKRecordStop.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucKIOSKRecordStop : UserControl
    {
        /// <summary>
        /// Rows in creation order. Deleted rows stay here with bDeleted set, so numbering still
        /// counts them.
        /// </summary>
        List<ucKIOSKRecordStop_Item> ucStopItem = new List<ucKIOSKRecordStop_Item>();
        Entities.XMESWORKORDER workOrder;

        FromMs _fms = new FromMs();

        /// <summary>
        /// Loads no saved stoppages and has no work order.
        /// </summary>
        public ucKIOSKRecordStop()
        {
            InitializeComponent();
            deDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        public ucKIOSKRecordStop(XMESWORKORDER _workOrder)
        {
            InitializeComponent();
            workOrder = _workOrder;
            deDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            lbWoNo.Content = _workOrder.wo_no;
            GetOperInfo();
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            ucKIOSKRecordStop_Item item = new ucKIOSKRecordStop_Item();
            item.lbNo.Content = (ucStopItem.Count + 1).ToString();
            this._sp.Children.Insert(0, item);
            ucStopItem.Add(item);
        }

        private void btnClose_Click(object sender, MouseButtonEventArgs e)
        {
            if (DXMessageBox.Show("창을 닫으시겠습니까?\n입력한 정보는 저장되지 않습니다.", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Window.GetWindow(this).Close();
            }
        }

        /// <summary>
        /// Shows saved stoppages for the work order, newest on top, with times cut to the minute.
        /// On an exception, rows added so far remain, the error is shown and saving is turned off,
        /// so a save cannot replace the stored stoppages with part of them.
        /// </summary>
        private void GetOperInfo()
        {
            try
            {
                XPCUNOPER XNonOper = new Entities.XPCUNOPER();
                XNonOper.UOP_WoNo = workOrder.wo_no;
                List<Entities.XPCUNOPER> lstNonOper = _fms.GetStop(XNonOper);
                if (lstNonOper != null)
                {
                    foreach (var item in lstNonOper)
                    {
                        ucKIOSKRecordStop_Item uc_item = new ucKIOSKRecordStop_Item();
                        uc_item.lbNo.Content = (ucStopItem.Count + 1).ToString();
                        uc_item.cbStopItem.Text = item.UOP_StopCdName;
                        uc_item.deStartTime.Text = Convert.ToDateTime(item.UOP_StartDt).ToString("yyyy-MM-dd HH:mm");
                        uc_item.deEndTime.Text = Convert.ToDateTime(item.UOP_EndDt).ToString("yyyy-MM-dd HH:mm");
                        this._sp.Children.Insert(0, uc_item);
                        ucStopItem.Add(uc_item);
                    }

                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[GetOperInfo ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Hand);
                btnSaveItem.IsEnabled = false;
            }            

        }

        /// <summary>
        /// Replace-all save. Each row not marked deleted is checked first; only when all pass are the
        /// stored stoppages for the work order deleted and the rows written in list order.
        /// </summary>
        private void btnSaveItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ucStopItem.Count > 0)
                {                    
                    List<XPCUNOPER> lstUnop = new List<XPCUNOPER>();
                    foreach (var item in ucStopItem)
                    {
                        if (!item.bDeleted)
                        {
                            XPCUNOPER unop = new XPCUNOPER();
                            // Sequence and stop codes are sent empty, so only the stop name
                            // identifies the cause.
                            unop.UOP_SeqCd = "";
                            unop.UOP_StopCd = "";
                            unop.UOP_StopCdName = item.cbStopItem.Text.ToString();
                            unop.UOP_StartDt = item.deStartTime.DateTime.ToString("yyyy-MM-dd HH:mm");
                            unop.UOP_EndDt = item.deEndTime.DateTime.ToString("yyyy-MM-dd HH:mm");
                            // Whole minutes, truncated. For example, 09:50 to 11:05 gives 75.
                            // Equal times give 0, which is accepted. An end one minute before the
                            // start gives -1, which stops the save before anything is deleted.
                            TimeSpan minCount = item.deEndTime.DateTime - item.deStartTime.DateTime;
                            unop.UOP_StopMin = (int)minCount.TotalMinutes;
                            if (unop.UOP_StopMin < 0)
                            {
                                DXMessageBox.Show("시작시간과 종료시간을 잘못기입하였습니다.?\n다시 넣어주시기 바랍니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                            unop.UOP_WcCd = workOrder.wc_cd;
                            unop.UOP_FacCd = workOrder.fac_cd;
                            unop.UOP_DnBc = workOrder.dn_bc;
                            unop.UOP_WoNo = workOrder.wo_no;
                            // The stop date is the day of saving, not the deDate value or the
                            // start time.
                            unop.UOP_StopDt = DateTime.Now.ToString("yyyy-MM-dd");
                            // The registrant is the logged-in user, not the operator on the row.
                            unop.UOP_RegID = UserInfo.ID;
                            lstUnop.Add(unop);

                        }
                    }
                    _fms.DelStop(workOrder.wo_no);//기존값 삭제후
                    foreach (var unop in lstUnop)
                    {
                        _fms.SetStop(unop);
                    }
                    DXMessageBox.Show("저장하였습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception)
            {
                DXMessageBox.Show("[SVAE ERROR].", "알림", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
        }
    }
}
