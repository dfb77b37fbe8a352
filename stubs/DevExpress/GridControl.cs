// Stand-in for DevExpress GridControl: holds its TableView (a WPF data grid) and passes the rows,
// the column and selection modes and each shown cell's text through to it.
using System.Collections;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode { None, AddNew }

    public enum MultiSelectMode { None, Row }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class GridControl : ContentControl
    {
        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }

        public MultiSelectMode SelectionMode { get; set; }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public TableView View
        {
            get { return Content as TableView; }
            set
            {
                value.Grid = this;
                value.AutoGenerateColumns = AutoGenerateColumns == AutoGenerateColumnsMode.AddNew;
                value.SelectionMode = SelectionMode == MultiSelectMode.Row ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single;
                Content = value;
            }
        }

        public IEnumerable ItemsSource
        {
            get { return View.ItemsSource; }
            set { View.ItemsSource = value; }
        }

        /// <summary>
        /// Read-only in this stub, whereas DevExpress GridControl lets SelectedItem be set as well.
        /// </summary>
        public object SelectedItem
        {
            get { return View.SelectedItem; }
        }

        internal string GetDisplayText(string strFieldName, object value)
        {
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(strFieldName, value == null ? "" : value.ToString());
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
    }
}
