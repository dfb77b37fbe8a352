using ELVITO.Controller;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ELVITO.Contents
{
    /// <summary>
    /// ucKIOSKRecordBad_Item.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucKIOSKRecordBad_Item : UserControl
    {
        /// <summary>
        /// Set by the delete button. The owner skips flagged rows when saving and does not remove
        /// them.
        /// </summary>
        public bool bDeleted = false;

        Entities.FromMs _fms = new Entities.FromMs();

        public ucKIOSKRecordBad_Item()
        {
            InitializeComponent();
            GetBadCode();
        }

        public ucKIOSKRecordBad_Item(Entities.XMESWORKORDER _workOrder)
        {
            InitializeComponent();
            GetBadCode();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if(DXMessageBox.Show("선택한 항목을 삭제하시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                bDeleted = true;
                this.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Fills the combo with the codes of common code group "cBadCode", the name shown and the
        /// code as Tag. It clears first so a repeated call adds no duplicates, and it selects the
        /// first entry whenever a list comes back.
        /// </summary>
        private void GetBadCode()
        {
            //--불량 항목 조회
            if (this.cbBadItem.Items.Count > 0)
                this.cbBadItem.Items.Clear();

            List<Entities.XPCCODE> lstBadCode = _fms.GetCommonCd("cBadCode");
            if (lstBadCode != null)
            {
                foreach (var item in lstBadCode)
                {
                    this.cbBadItem.Items.Add(new ComboBoxEditItem() { Content = item.COM_CodeName, Tag = item.COM_Code });
                }
                this.cbBadItem.SelectedIndex = 0;
            }
        }

        private void btnShowTouchPad_Click(object sender, RoutedEventArgs e)
        {
            // Stores the touch pad value as text. The owner parses it with Convert.ToInt32 on
            // save.
            lbBadCount.Content = TouchPadControl.GetValue().ToString();
        }
    }
}
