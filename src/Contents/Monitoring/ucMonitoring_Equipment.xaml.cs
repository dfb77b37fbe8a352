using ELVITO.Entities;
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ELVITO.Contents.Monitoring
{
    /// <summary>
    /// 설비 한 대의 그림, 이름과 가동 상태
    /// </summary>
    public partial class ucMonitoring_Equipment : UserControl
    {
        /// <summary>
        /// strImage is the path of a picture among the program's resources; a machine with no
        /// picture there shows none. bRun is the running state: green when running, red when stopped.
        /// </summary>
        public ucMonitoring_Equipment(XPCIOT iot, string strImage, bool bRun)
        {
            InitializeComponent();
            lbName.Content = iot.IOT_Name;
            elState.Fill = bRun ? Brushes.LimeGreen : Brushes.Red;
            try
            {
                imgEquip.Source = new BitmapImage(new Uri("pack://application:,,,/" + strImage));
            }
            catch (IOException)
            {
            }
        }
    }
}
