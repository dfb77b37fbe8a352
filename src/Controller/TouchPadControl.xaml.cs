using DevExpress.Xpf.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ELVITO.Controller
{
    /// <summary>
    /// 숫자 입력 터치패드
    /// </summary>
    public partial class TouchPadControl : DXWindow
    {
        public TouchPadControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the pad as a dialog and returns the number entered; cancel or nothing entered gives 0.
        /// </summary>
        public static int GetValue()
        {
            TouchPadControl pad = new TouchPadControl();
            if (pad.ShowDialog() == true && pad.lbValue.Content.ToString() != "")
            {
                return Convert.ToInt32(pad.lbValue.Content.ToString());
            }
            return 0;
        }

        /// <summary>
        /// A digit button adds its digit, up to nine digits; the other buttons have handlers of
        /// their own and mark the click handled.
        /// </summary>
        private void btnNumber_Click(object sender, RoutedEventArgs e)
        {
            string strValue = lbValue.Content.ToString();
            if (strValue.Length < 9)
            {
                lbValue.Content = strValue + (e.OriginalSource as Button).Content.ToString();
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            lbValue.Content = "";
            e.Handled = true;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            string strValue = lbValue.Content.ToString();
            if (strValue.Length > 0)
            {
                lbValue.Content = strValue.Substring(0, strValue.Length - 1);
            }
            e.Handled = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            e.Handled = true;
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            e.Handled = true;
        }
    }
}
