/*
 * Lists, adds and saves defect entries for a work order. Each row is a ucKIOSKRecordBad_Item held
 * both in the _sp panel and in ucBadItem, and the save reads the list. A save deletes all stored
 * entries for the number shown in lbWoNo. It then writes each row not flagged deleted, using the
 * selected combo item's Tag as code and Content as name, the count label and the deDate date.
 * Afterwards the panel is rebuilt from what is stored. Without a work order, nothing is loaded.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ELVITO.Contents
{
    /// <summary>
    /// ucKIOSKRecordBad.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucKIOSKRecordBad : UserControl
    {
        /// <summary>
        /// Rows in creation order. Numbering uses Count + 1, so a row deleted but not yet saved
        /// still takes up a number.
        /// </summary>
        List<ucKIOSKRecordBad_Item> ucBadItem = new List<ucKIOSKRecordBad_Item>();
        Entities.XMESWORKORDER workOrder;
        Entities.FromMs _fms = new Entities.FromMs();

        public ucKIOSKRecordBad()
        {
            InitializeComponent();
            // Today is the default date, and it is written with each saved entry.
            deDate.Text = DateTime.Now.ToString("yyyy-MM-dd");

            //--기존 정보 표시
            GetBadInfo();
        }

        public ucKIOSKRecordBad(Entities.XMESWORKORDER _workOrder)
        {
            InitializeComponent();
            deDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            workOrder = _workOrder;
            lbWoNo.Content = _workOrder.wo_no;

            //--기존 정보 표시
            GetBadInfo();
        }

        /// <summary>
        /// Loads the saved defect entries for the work order, one row each. Rows are inserted at
        /// the top, so the newest is shown first; for three entries the panel reads 3, 2, 1.
        /// Without a work order there is nothing to load.
        /// </summary>
        private void GetBadInfo()
        {
            if (workOrder == null)
                return;
            Entities.XPCBAD XBad = new Entities.XPCBAD();
            // The number is read back from lbWoNo, which the work-order constructor fills before
            // this call.
            XBad.XBD_WoNo = lbWoNo.Content.ToString();
            XBad.XBD_FacCd = workOrder.fac_cd;
            XBad.XBD_WcCd = workOrder.wc_cd;
            List<Entities.XPCBAD> lstBadInfo = _fms.GetBadInfo(XBad);
            if (lstBadInfo != null)
            {
                foreach (var item in lstBadInfo)
                {
                    ucKIOSKRecordBad_Item uc_item = new ucKIOSKRecordBad_Item(workOrder);
                    uc_item.lbNo.Content = (ucBadItem.Count + 1).ToString();
                    uc_item.cbBadItem.Text = item.XBD_Name;
                    uc_item.lbBadCount.Content = item.XBD_Qty.ToString();
                    this._sp.Children.Insert(0, uc_item);
                    ucBadItem.Add(uc_item);
                }
            }
        }

        private void AddItem()
        {
            ucKIOSKRecordBad_Item item = new ucKIOSKRecordBad_Item(workOrder);
            // A new row is numbered one past every row so far, collapsed ones included. With 3
            // rows it gets 4 and is placed on top.
            item.lbNo.Content = (ucBadItem.Count + 1).ToString();
            this._sp.Children.Insert(0, item);
            ucBadItem.Add(item);
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            AddItem();
        }

        private void btnClose_Click(object sender, MouseButtonEventArgs e)
        {
            if(DXMessageBox.Show("창을 닫으시겠습니까?\n입력한 정보는 저장되지 않습니다.", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Window.GetWindow(this).Close();
            }
        }

        private void SaveBad()
        {
            try
            {
                if(ucBadItem.Count > 0)
                {
                    // Stored entries are deleted before any row is written. If a later write
                    // throws, the finally block reloads only what was written by then.
                    _fms.DelBad(lbWoNo.Content.ToString());//기존값 삭제후 
                    foreach (var item in ucBadItem)
                    {
                        if (!item.bDeleted)
                        {
                            // Code and name come from the selected ComboBoxEditItem's Tag and
                            // Content. The count is parsed from the label text, so a label reading
                            // 12 stores 12.
                            _fms.SetBad(lbWoNo.Content.ToString(), deDate.DateTime.ToString("yyyy-MM-dd"), ((ComboBoxEditItem)item.cbBadItem.SelectedItem).Tag.ToString(), ((ComboBoxEditItem)item.cbBadItem.SelectedItem).Content.ToString(), Convert.ToInt32(item.lbBadCount.Content.ToString()), workOrder.fac_cd, workOrder.wc_cd, workOrder.sPwNo);

                        }
                    }
                    DXMessageBox.Show("저장하였습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }
                else
                {
                    // With no rows at all, nothing is deleted or written.
                    DXMessageBox.Show("추가할 항목이 없습니다.?\n불량내역을 추가후 저장을 누르세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }
                    
            }catch(Exception)
            {
                DXMessageBox.Show("[SAVE ERROR]", "알림", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            finally
            {
                // This also runs after the return in the catch block and in the empty case, so the
                // panel and its row list are always rebuilt from what is stored.
                this._sp.Children.Clear();
                // The list is cleared together with the panel, so the reloaded rows are numbered
                // again from 1.
                ucBadItem.Clear();
                GetBadInfo();
            }
        }

        private void btnSaveItem_Click(object sender, EventArgs e)
        {
            SaveBad();
        }
    }
}
