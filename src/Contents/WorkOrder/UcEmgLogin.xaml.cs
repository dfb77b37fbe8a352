/*
 * Puts a password check in front of the emergency-stop screen. Pressing Enter in the password box
 * or on the login button, or releasing a left click on that button, all lead to one check, which
 * compares the typed text with UserInfo.PWD. On a match the hosting window is closed and a
 * centered, borderless 950×410 DXWindow holding ucKIOSKEmergencyStop is shown modally. Otherwise a
 * message is shown. The cancel button only closes the hosting window.
 */
using ELVITO.Entities;
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ELVITO.Contents.WorkOrder
{
    /// <summary>
    /// UcEmgLogin.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucEmgLogin : UserControl
    {
        public ucEmgLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty text gets its own message and is never compared with the stored password.
        /// </summary>
        private void EmgLogin()
        {
            try
            {
                string pass = this.txtPassword.Text;
                if (pass != "")
                {
                    if(UserInfo.PWD == pass)
                    {
                        // The host window is closed first, so the login prompt is gone while the
                        // emergency-stop window runs. ShowDialog then blocks this call until that
                        // window closes.
                        Window.GetWindow(this).Close();

                        DXWindow window = new DXWindow
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            WindowStyle = WindowStyle.None,
                            Width = 950,
                            Height = 410,
                            Content = new ucKIOSKEmergencyStop()
                        };
                        window.ShowDialog();
                    }
                    else
                    {
                        DXMessageBox.Show("입력하신 암호가 틀렸습니다?", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                    DXMessageBox.Show("암호를 입력하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch
            {

            }
            
        }

        private void txtPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts the check; other keys pass through.
            if (e.Key == Key.Return)
            {
                EmgLogin();
            }
        }

        private void btnLogin_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EmgLogin();
        }

        private void btnCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void btnLogin_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                EmgLogin();
            }
        }
    }
}
