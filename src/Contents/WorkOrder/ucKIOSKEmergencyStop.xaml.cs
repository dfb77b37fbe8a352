/*
 * Fetches IoT records of type "SPC" through a stored-procedure call and stacks one
 * equipment-monitoring control per record in the _sp panel, each with a numbered machine image.
 * The close handler asks for confirmation before closing the hosting window.
 */
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ELVITO.Contents.Monitoring;
using ELVITO.Entities;
using ELVITO.LIB;

namespace ELVITO.Contents.WorkOrder
{
    /// <summary>
    /// ucKIOSKEmergencyStop.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucKIOSKEmergencyStop : UserControl
    {
        public ucKIOSKEmergencyStop()
        {
            InitializeComponent();

            // Only the type filter is set on the query argument.
            XPCIOT iot = new XPCIOT();
            iot.IOT_Type =  "SPC";

            var clist = XProc.GetProc<XPCIOT>(eSP.XPCIOT_GET, iot);
            for(int i = 0; i < clist.Count; i++)
            {
                Thickness thk = new Thickness(2);

                // Images are numbered from one, so the third record (i = 2) gets
                // Images/machine3.png.
                ucMonitoring_Equipment ctrl = new ucMonitoring_Equipment(
                    clist[i],
                    string.Format("Images/machine{0}.png", i + 1),
                    false);
                ctrl.Margin = thk;

                _sp.Children.Add(ctrl);

            }
        }

        private void btnClose_Click(object sender, MouseButtonEventArgs e)
        {
            MessageBoxResult rs = DXMessageBox.Show("창을 닫으시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (rs == MessageBoxResult.Yes)
            {
                // Closes the whole containing window, not just this control.
                Window.GetWindow(this).Close();
            }
        }
    }
}
