/*
 * Looks up the label printer named in the app settings before the window is built, so a missing
 * printer stops construction. The window then lists the work orders from the last month. Printing
 * builds a small text panel for the selected order and sends it to the queue kept in _queue.
 */
using DevExpress.Xpf.Core;
using ELVITO.Entities;
using System;
using System.Configuration;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;

namespace ELVITO.Contents.WorkOrder
{
    /// <summary>
    /// 작업지시 라벨 출력
    /// </summary>
    public partial class wWorkOrderLabel : DXWindow
    {
        /// <summary>
        /// Set once in the constructor and non-null afterwards, because a missing printer throws.
        /// </summary>
        PrintQueue _queue;

        /// <summary>
        /// Throws ArgumentException when no installed printer has the name of the LabelPrinter setting.
        /// </summary>
        public wWorkOrderLabel()
        {
            string strPrinter = ConfigurationManager.AppSettings["LabelPrinter"];
            // Searches local and connected queues and needs an exact name match; a missing setting
            // matches no queue.
            _queue = new LocalPrintServer().GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections }).FirstOrDefault(q => q.Name == strPrinter);
            if (_queue == null)
            {
                throw new ArgumentException("LabelPrinter: " + strPrinter);
            }
            InitializeComponent();

            FMyTMs _ms = new FMyTMs();
            // Covers one month before today through today, both passed as yyyy-MM-dd text.
            _grid.ItemsSource = _ms.GetWorkOrder(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), "0", "0");
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;
            if (_grd == null)
            {
                DXMessageBox.Show("출력할 작업지시를 선택하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The dialog is never shown; it only supplies the queue and the printable area.
            PrintDialog pd = new PrintDialog();
            pd.PrintQueue = _queue;

            StackPanel label = new StackPanel() { Margin = new Thickness(10) };
            label.Children.Add(new TextBlock() { Text = "작업지시번호 : " + _grd.wo_no, FontSize = 16 });
            label.Children.Add(new TextBlock() { Text = "품목 : " + _grd.sItmName, FontSize = 16 });
            label.Children.Add(new TextBlock() { Text = "지시수량 : " + String.Format("{0:#,##0}", _grd.wo_qty), FontSize = 16 });
            label.Children.Add(new TextBlock() { Text = "지시일자 : " + _grd.wo_dt.ToString("yyyy-MM-dd"), FontSize = 16 });
            // The panel belongs to no window, so Measure and Arrange give it the size and layout
            // it is printed with.
            label.Measure(new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight));
            label.Arrange(new Rect(label.DesiredSize));
            // The order number becomes the print job's description.
            pd.PrintVisual(label, _grd.wo_no);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
