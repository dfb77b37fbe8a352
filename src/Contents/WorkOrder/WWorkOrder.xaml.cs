/*
 * A WPF window that lists work orders and moves a selected order through its states. The
 * constructor fills the line and day/night filter combos from FromMs lookups, sets a one-month
 * date range and starts a one-second clock timer. Every search reads those dates and the Tag of
 * each combo's selected item, passes them to FMyTMs.GetWorkOrder and binds the result to the grid.
 * Start, cancel and finish act on the grid's selected order only when its stat_bc matches the
 * state the action needs. Clicking a row fills the progress labels from monitoring data or stored
 * results, and other buttons open modal dialogs for defects, downtime, emergency stop and label
 * printing.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using ELVITO.Entities;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace ELVITO.Contents.WorkOrder
{
    public partial class wWorkOrder : DevExpress.Xpf.Core.DXWindow
    {
        /// <summary>
        /// Clock timer, created in SetTimer from the constructor. The Closed handler stops it, so
        /// it must exist before the window can close.
        /// </summary>
        DispatcherTimer t;
        /// <summary>
        /// One lookup object kept for the window's life and used only for the combo lists. The
        /// order actions create a new FMyTMs for each call instead.
        /// </summary>
        FromMs _lDb = new FromMs();
        public wWorkOrder()
        {
            InitializeComponent();

            // Stops the clock when the window really closes. Hiding it through btClose_Click does
            // not raise Closed, so the timer keeps ticking while the window is hidden.
            this.Closed += (s, e) =>
            {
                if (t.IsEnabled)
                {
                    t.Stop();
                }
            };

            lbLoginName.Content = UserInfo.ID.ToString();

            // The combos must be filled before any search, since every search reads the Tag of
            // their selected items. If a lookup returns null, that combo stays empty, and later
            // searches filter on an empty code and find nothing.
            GetInitDbinfo();
            SetTimer();
        }

        /// <summary>
        /// 라인 콤보박스
        /// </summary>
        private void GetCbLine()
        {
            try
            {
                // Clearing first means a repeat call rebuilds the list instead of appending
                // duplicates.
                if (cbLine.Items.Count > 0)
                {
                    cbLine.Items.Clear();
                }

                //라인정보
                List<XPCLINE> getLineInfo = _lDb.GetLineInfo();

                if (getLineInfo != null)
                {
                    // Index 0 is always this added entry with Tag "0", and SelectedIndex = 0
                    // selects it, so the first search sends "0" as the line code. The real lines
                    // follow with LIN_Cd as their Tag.
                    cbLine.Items.Add(new ComboBoxEditItem() { Content = "- 전체보기 -", Tag = "0" });
                    foreach (var item in getLineInfo)
                    {
                        cbLine.Items.Add(new ComboBoxEditItem() { Content = item.LIN_Name, Tag = item.LIN_Cd });
                    }
                    cbLine.SelectedIndex = 0;
                }
                else
                {
                    // On a null list the user is only told to check the database settings. No
                    // entry is added, not even the Tag "0" entry.
                    DXMessageBox.Show("데이터베이스 설정을 확인하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("[GetCbLine] " + ex.Message);
            }
        }

        private void GetCbDayNight()
        {
            try
            {
                if (cbJuya.Items.Count > 0)
                {
                    cbJuya.Items.Clear();
                }

                // Follows the same pattern as GetCbLine, over the common-code group "cDayNight".
                // Tag holds COM_Code, and entry 0 carries Tag "0".
                List<XPCCODE> getCodeInfo = _lDb.GetCommonCd("cDayNight");
                if (getCodeInfo != null)
                {
                    cbJuya.Items.Add(new ComboBoxEditItem() { Content = "- 전체보기 -", Tag = "0" });
                    foreach (var item in getCodeInfo)
                    {
                        cbJuya.Items.Add(new ComboBoxEditItem() { Content = item.COM_CodeName, Tag = item.COM_Code });
                    }
                    cbJuya.SelectedIndex = 0;
                }
                else
                {
                    DXMessageBox.Show("데이터베이스 설정을 확인하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("[GetCbDayNight] " + ex.Message);
            }
        }

        public void GetInitDbinfo()
        {
            try
            {
                GetCbLine();
                GetCbDayNight();

                // The search range starts one month back. AddMonths clamps to the end of the
                // month, so on the 31st, when the previous month has 30 days, the range starts on
                // the 30th.
                deStart.Text = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
                deEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region *********1초 타이머, 시간표시************
        private void SetTimer()
        {
            t = new DispatcherTimer();
            // One-second interval. The time label shows seconds, so it changes on every tick.
            t.Interval = new TimeSpan(0, 0, 1);
            t.Tick += (s, e) =>
            {
                try
                {
                    // A DispatcherTimer created on the UI thread already ticks on that thread, so
                    // this Invoke runs the label update synchronously.
                    base.Dispatcher.Invoke(new Action(() =>
                    {
                        lbDate.Content = DateTime.Now.ToString("yyyy-MM-dd");
                        lbTime.Content = DateTime.Now.ToString("HH:mm:ss");
                    }));
                }
                catch
                {
                    // On any failure the timer is stopped and started again. This restarts the
                    // one-second interval rather than leaving the clock stopped.
                    t.Stop();
                    t.Start();
                }
            };
            t.Start();
        }
        #endregion

        /// <summary>
        /// Hover colour for menu buttons. The sender is cast to Border, so this handler must be
        /// attached to Border elements only.
        /// </summary>
        private void btnMenu_MouseEnter(object s, System.Windows.Input.MouseEventArgs e)
        {
            (s as Border).Background = new SolidColorBrush(Color.FromRgb(60, 130, 230));
        }

        /// <summary>
        /// Restores the lighter blue that MouseEnter replaced. Like MouseEnter, it expects a Border
        /// as sender.
        /// </summary>
        private void btnMenu_MouseLeave(object s, System.Windows.Input.MouseEventArgs e)
        {
            (s as Border).Background = new SolidColorBrush(Color.FromRgb(74, 156, 255));
        }

        private void btSearchWorkOrder_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Shares the search path, so both buttons query with the current filters.
            btSearch_MouseLeftButtonUp(sender, e);
        }

        private void btSearch_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Dates are sent as yyyy-MM-dd strings. A null SelectedItem on either combo sends a
            // null filter, which matches no order.
            SearchWorkOrder(deStart.DateTime.ToString("yyyy-MM-dd"), deEnd.DateTime.ToString("yyyy-MM-dd"), (cbLine.SelectedItem as ComboBoxEditItem)?.Tag.ToString(), (cbJuya.SelectedItem as ComboBoxEditItem)?.Tag.ToString());
        }

        /// <summary>
        /// Passes the four strings unchanged to FMyTMs.GetWorkOrder. Null and empty results both
        /// clear the grid and show the same notice. An exception leaves the previous rows in place.
        /// </summary>
        private void SearchWorkOrder(string strStartDate, string strEndDate, string strLine, string strJuya)
        {
            try
            {
                FMyTMs _ms = new FMyTMs();
                List<XMESWORKORDER> ls = _ms.GetWorkOrder(strStartDate, strEndDate, strLine, strJuya);

                if (ls != null)
                {
                    if (ls.Count > 0)
                    {
                        // The list is bound directly as ItemsSource, and later SelectedItem reads
                        // cast the rows back to XMESWORKORDER.
                        _grid.ItemsSource = ls;
                    }
                    else
                    {
                        _grid.ItemsSource = null;
                        DXMessageBox.Show("정보가 없습니다. 관리자에게 문의하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    _grid.ItemsSource = null;
                    DXMessageBox.Show("정보가 없습니다. 관리자에게 문의하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[SearchWorkOrder ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

        }

        private void btClose_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A Yes answer only hides the window, which keeps its state and timer for the next
            // time it is shown.
            if (DXMessageBox.Show("창을 닫으시겠습니까?", "알림", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Only an order with stat_bc "100" can be started, and it is started by its wo_no. The
        /// finally block re-runs the search on every path, including no selection, a wrong status
        /// and exceptions, so the grid shows the order's current status.
        /// </summary>
        private void btnWork_Start(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;
                if (_grd != null)
                {
                    if (_grd.stat_bc == "100")          //미착수
                    {
                        FMyTMs _ms = new FMyTMs();
                        _ms.SetWorkStart(_grd.wo_no);
                    }
                    else
                    {
                        DXMessageBox.Show("작업지시 항목만 선택하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                    }

                }
                else
                {
                    DXMessageBox.Show("작업지시 조회를 먼저 하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show(ex.Message, "btnWork_Start_ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                SearchWorkOrder(deStart.DateTime.ToString("yyyy-MM-dd"), deEnd.DateTime.ToString("yyyy-MM-dd"), (cbLine.SelectedItem as ComboBoxEditItem)?.Tag.ToString(), (cbJuya.SelectedItem as ComboBoxEditItem)?.Tag.ToString());
            }
        }

        /// <summary>
        /// Cancelling needs stat_bc "200" and sends both wo_no and sPwNo. As in btnWork_Start, the
        /// search runs again afterwards on every path.
        /// </summary>
        private void btnWork_Cancel(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;
                if (_grd != null)
                {
                    if (_grd.stat_bc == "200") //생산 중이면 생산취소가능
                    {
                        //상세프로세스 만들어진 것 삭제
                        FMyTMs _ms = new FMyTMs();
                        _ms.SetWorkCancel(_grd.wo_no, _grd.sPwNo);
                    }
                    else
                    {
                        DXMessageBox.Show("생산중인 항목만 선택하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                    }
                }
                else
                {
                    DXMessageBox.Show("작업지시 조회를 먼저 하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show(ex.Message, "btnWork_Cancel_ERROR", MessageBoxButton.OK, MessageBoxImage.Question);
            }
            finally
            {
                SearchWorkOrder(deStart.DateTime.ToString("yyyy-MM-dd"), deEnd.DateTime.ToString("yyyy-MM-dd"), (cbLine.SelectedItem as ComboBoxEditItem)?.Tag.ToString(), (cbJuya.SelectedItem as ComboBoxEditItem)?.Tag.ToString());
            }
        }

        private void btRecordBad_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;

                if (_grd != null)
                {
                    // The defect dialog opens only for orders in production. Any exception in this
                    // handler is shown.
                    if (_grd.stat_bc == "200") //생산중이면
                    {
                        // A borderless, centred 1200 by 900 modal window that hosts the defect
                        // control built for the selected order. The grid is not searched again
                        // after it closes.
                        DXWindow wd = new DXWindow();
                        wd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        wd.WindowStyle = System.Windows.WindowStyle.None;

                        wd.Width = 1200;
                        wd.Height = 900;

                        wd.Content = new ucKIOSKRecordBad(_grd);
                        wd.ShowDialog();
                    }
                    else
                    {
                        DXMessageBox.Show("생산중인 항목만 선택하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                    }


                }
                else
                {
                    DXMessageBox.Show("생산중인 작업지시서를 선택하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }

            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[불량 등록 ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void btRecordStop_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;

                if (_grd != null)
                {
                    // The downtime dialog also requires status "200", and its exceptions are
                    // shown in the same way.
                    if (_grd.stat_bc == "200") //생산중
                    {
                        // Same dialog layout as the defect window, hosting the downtime control
                        // for the selected order. The grid is not searched again after it closes.
                        DXWindow wd = new DXWindow();
                        wd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        wd.WindowStyle = System.Windows.WindowStyle.None;

                        wd.Width = 1200;
                        wd.Height = 900;

                        wd.Content = new ucKIOSKRecordStop(_grd);
                        wd.ShowDialog();
                    }
                    else
                    {
                        DXMessageBox.Show("생산중인 항목만 선택하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                    }


                }
                else
                {
                    DXMessageBox.Show("생산중인 작업지시서를 선택하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }

            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[비가동 등록 ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void btEmergencyStop_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens a 300 by 150 borderless login dialog. There is no selection or status check
            // and no exception handler here.
            DXWindow wd = new DXWindow();
            wd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            wd.WindowStyle = System.Windows.WindowStyle.None;

            wd.Width = 300;
            wd.Height = 150;

            wd.Content = new ucEmgLogin();
            wd.ShowDialog();
        }

        /// <summary>
        /// Finishing first needs stat_bc "200" in the grid row, then asks GetAlreadyWork for the
        /// stored state, because the row may be stale. A result of "200" opens the finish dialog,
        /// "300" reports the order as already ended and refreshes, and any other result does
        /// nothing.
        /// </summary>
        private void btnWork_Stop(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;

                if (_grd != null)
                {
                    if (_grd.stat_bc == "200") //생산중이면생산완료 진행
                    {
                        FMyTMs _ms = new FMyTMs();
                        string sResult = _ms.GetAlreadyWork(_grd.wo_no);
                        if (sResult == "200")
                        {
                            ELVITO.Contents.WorkFinish.ucWorkFinish ddw = new WorkFinish.ucWorkFinish(_grd);
                            // The refresh is tied to the control's Unloaded event, which fires
                            // when the control leaves the dialog. So the grid reloads after the
                            // finish dialog closes, not here.
                            ddw.Unloaded += Src_Unloaded;
                            
                            // Unlike the other dialogs, this one keeps the standard window style,
                            // at 1200 by 800.
                            DXWindow wd = new DXWindow();
                            wd.Width = 1200;
                            wd.Height = 800;
                            wd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                            wd.Content = ddw;
                            wd.ShowDialog();
                        }
                        else if (sResult == "300")
                        {
                            DXMessageBox.Show("이미 종료된 항목입니다. 다시 조회합니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            SearchWorkOrder(deStart.DateTime.ToString("yyyy-MM-dd"), deEnd.DateTime.ToString("yyyy-MM-dd"), (cbLine.SelectedItem as ComboBoxEditItem)?.Tag.ToString(), (cbJuya.SelectedItem as ComboBoxEditItem)?.Tag.ToString());
                        }

                    }
                    else
                    {
                        DXMessageBox.Show("생산중인 항목만 선택하세요!", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                    }


                }
                else
                {
                    DXMessageBox.Show("생산중인 작업지시서를 선택하세요", "알림", MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[생산완료 ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Unloaded handler for ucWorkFinish. It re-runs the search with the filters as they are
        /// now, not as they were when the dialog opened.
        /// </summary>
        private void Src_Unloaded(object sender, RoutedEventArgs e)
        {
            SearchWorkOrder(deStart.DateTime.ToString("yyyy-MM-dd"), deEnd.DateTime.ToString("yyyy-MM-dd"), (cbLine.SelectedItem as ComboBoxEditItem)?.Tag.ToString(), (cbJuya.SelectedItem as ComboBoxEditItem)?.Tag.ToString());
        }

        private void _grid_CustomColumnDisplayText(object sender, DevExpress.Xpf.Grid.CustomColumnDisplayTextEventArgs e)
        {
            // Only wo_dt text is changed. Text longer than 10 characters keeps only its first 10,
            // so a 19-character timestamp is cut to 10. Shorter text is left as it is.
            if (e.Column.FieldName == "wo_dt")
            {
                string str = e.DisplayText;
                if (str.Length > 10)
                {
                    str = str.Substring(0, 10);
                }
                e.DisplayText = str;
            }
        }

        /// <summary>
        /// Left empty, so it places no limit on which rows can be selected.
        /// </summary>
        private void _tv_CanSelectRow(object sender, DevExpress.Xpf.Grid.CanSelectRowEventArgs e)
        {
        }

        /// <summary>
        /// This runs on PreviewMouseUp, after the grid has moved its selection, so SelectedItem is
        /// the row clicked. Any exception is shown, and the labels then keep whatever they last
        /// showed.
        /// </summary>
        private void _tv_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            XMESWORKORDER _grd = _grid.SelectedItem as XMESWORKORDER;
            try
            {
                if (_grd != null)
                {
                    FMyTMs _ms = new FMyTMs();
                    // With no monitored order an empty record stands in, so a completed or
                    // not-started order still shows its figures.
                    XPCMONITORING _tmd = _ms.GetMonitoringInfo() ?? new XPCMONITORING();
                    if (_tmd != null)
                    {
                        // If the clicked order is the monitored one, its live figures are shown.
                        // Otherwise stat_bc "300" reads stored results, and any other status shows
                        // only the order number and its quantity.
                        if (_grd.wo_no == _tmd.wo_no)
                        {
                            lbWOrder.Content = _tmd.wo_no;
                            lbWOrderGoal.Content = String.Format("{0:#,##0}", _tmd.wo_qty);
                            XMESRESTCOUNT _rmd = new XMESRESTCOUNT();
                            // SetProductCount receives the monitored start time formatted to the
                            // minute. Its return value becomes the goal label.
                            _rmd.startDate = _tmd.sSDt.ToString("yyyy-MM-dd HH:mm");
                            int RestCount = _ms.SetProductCount(_rmd);
                            lbWGoal.Content = String.Format("{0:#,##0}", RestCount);

                            XPCDATA _dat = new XPCDATA();
                            // DAT_Idx -1 and the start time are passed to the XPCDATA_GET
                            // procedure. Only the first row's DAT_LED4 is used, as the produced
                            // count. If the procedure returns no rows, the count and rate labels
                            // keep their earlier values.
                            _dat.DAT_Idx = -1;
                            _dat.DAT_StartDT = _tmd.sSDt;
                            List<XPCDATA> getProductCount = LIB.XProc.GetProc<XPCDATA>(eSP.XPCDATA_GET, _dat);
                            if (getProductCount != null && getProductCount.Count != 0)
                            {
                                lbWCount.Content = String.Format("{0:#,##0}", getProductCount[0].DAT_LED4);
                                // The rate is computed from the label texts just set. For example,
                                // a count of 450 and a goal of 1200 give 450 * 100 / 1200 = 37.5,
                                // shown as "37.5". A goal of 0 gives an infinite or NaN double,
                                // not an exception.
                                double dd = Convert.ToDouble(lbWCount.Content.ToString()) * 100 / Convert.ToDouble(lbWGoal.Content.ToString());
                                lbWRate.Content = dd.ToString("F1");
                            }
                        }
                        else if (_grd.stat_bc == "300")
                        {
                            List<XMESGETPRODUCTRESULT> _gp = _ms.GetProductResult(_grd.sPwNo);
                            if (_gp != null)
                            {
                                // Each result row overwrites the same labels, so with several rows
                                // the last one is shown. Here the goal label shows the order
                                // quantity itself.
                                foreach (var item in _gp)
                                {
                                    lbWOrder.Content = _grd.wo_no;
                                    lbWOrderGoal.Content = String.Format("{0:#,##0}", item.wo_qty);
                                    lbWGoal.Content = String.Format("{0:#,##0}", item.wo_qty);
                                    lbWCount.Content = String.Format("{0:#,##0}", item.prd_qty);
                                    // For example, a prd_qty of 300 and a wo_qty of 400 give 300 /
                                    // 400 * 100 = 75, shown as "75.0".
                                    double dd = Convert.ToDouble(item.prd_qty) / Convert.ToDouble(item.wo_qty) * 100;
                                    lbWRate.Content = dd.ToString("F1");
                                }
                            }
                        }
                        else
                        {
                            lbWOrder.Content = _grd.wo_no;
                            lbWOrderGoal.Content = String.Format("{0:#,##0}", _grd.wo_qty);
                            // A string argument ignores the numeric format, so these labels show a
                            // plain "-".
                            lbWGoal.Content = String.Format("{0:#,##0}", "-");
                            lbWCount.Content = String.Format("{0:#,##0}", "-");
                            lbWRate.Content = "-";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DXMessageBox.Show("[작업지시 정보 ERROR] " + ex.Message, "알림", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Does nothing. The timer is stopped by the Closed handler added in the constructor.
        /// </summary>
        private void frmWorkOrder_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only ArgumentException is caught, and it is reported as the label printer not being
        /// connected. Any other exception from the label window is not handled here.
        /// </summary>
        private void btLabelPrint_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                wWorkOrderLabel wd = new wWorkOrderLabel();
                wd.ShowDialog();
            }
            catch (ArgumentException ex)
            {
                DXMessageBox.Show("라벨 프린터가 연결되지 않았습니다." + "\n" + "Exception: " + ex.Message);
            }
        }
    }
}
