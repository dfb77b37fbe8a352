/*
 * One row of the stoppage list: a combo of non-work names from FromMs.GetNonWorkInfo, start and
 * end editors preset to the current time to the minute, and a delete button. Deleting does not
 * remove the row. It sets the public bDeleted flag and collapses the control, so the owner must
 * skip flagged rows when it saves.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ELVITO.Contents.WorkOrder
{
    /// <summary>
    /// ucKIOSKRecordStop_Item.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucKIOSKRecordStop_Item : UserControl
    {
        Entities.FromMs _fms = new Entities.FromMs();
        public bool bDeleted = false;

        public ucKIOSKRecordStop_Item()
        {
            InitializeComponent();
            // Filling the combo needs cbStopItem, which exists only after InitializeComponent.
            GetStopCode();
            deStartTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            deEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        public ucKIOSKRecordStop_Item(string strDate)
        {
            InitializeComponent();
            GetStopCode();
            deStartTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            deEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if(DXMessageBox.Show("선택한 항목을 삭제하시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // The flag, not removal from the panel, is what keeps this row out of the owner's
                // save.
                bDeleted = true;
                this.Visibility = Visibility.Collapsed;
            }
            
        }

        /// <summary>
        /// Clears old items, then adds each name. If the call returns null, the combo stays empty
        /// and nothing is selected.
        /// </summary>
        private void GetStopCode()
        {
            //--정지 항목
            if (this.cbStopItem.Items.Count > 0)
                this.cbStopItem.Items.Clear();
            List<Entities.XPCNONWORK> lstStopCode = _fms.GetNonWorkInfo();
            if (lstStopCode != null)
            {
                foreach (var item in lstStopCode)
                {
                    this.cbStopItem.Items.Add(item.XNW_NM);
                }
                this.cbStopItem.SelectedIndex = 0;
            }
        }

        private void deStartTime_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
