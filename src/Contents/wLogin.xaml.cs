using DevExpress.Xpf.Core;
using ELVITO.Entities;
using ELVITO.LIB;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ELVITO.Contents
{
    /// <summary>
    /// wLogin.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wLogin : DXWindow
    {
        public wLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the code and password against the local system account of that code; on a
        /// match sets UserInfo.ID and UserInfo.PWD and closes with a true result.
        /// </summary>
        private void Login()
        {
            if (txtUserCd.Text == "" || txtPassword.Text == "")
            {
                DXMessageBox.Show("아이디와 암호를 입력하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            XPCSYSTEMUSER usr = new XPCSYSTEMUSER();
            usr.SYS_Cd = txtUserCd.Text;
            List<XPCSYSTEMUSER> lstUser = XProc.GetProc(eSP.XPCSYS_GET, usr);
            if (lstUser != null && lstUser.Count > 0 && lstUser[0].SYS_Pwd == txtPassword.Text)
            {
                UserInfo.ID = txtUserCd.Text;
                UserInfo.PWD = txtPassword.Text;
                DialogResult = true;
            }
            else
            {
                DXMessageBox.Show("아이디 또는 암호가 틀렸습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Enter in either box runs the same check as the confirm button.
        /// </summary>
        private void txtLogin_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                Login();
            }
        }

        private void btnLogin_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Login();
        }

        private void btnCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
        }
    }
}
