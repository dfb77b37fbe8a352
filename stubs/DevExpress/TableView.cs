// Stand-in for DevExpress TableView: a read-only WPF data grid of whole rows, whose generated
// columns show the text that the grid's CustomColumnDisplayText gives.
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Grid
{
    public delegate void CanSelectRowEventHandler(object sender, CanSelectRowEventArgs e);

    public class TableView : DataGrid
    {
        internal GridControl Grid;

        public TableView()
        {
            SelectionUnit = DataGridSelectionUnit.FullRow;
        }

        public bool AllowEditing
        {
            get { return !IsReadOnly; }
            set { IsReadOnly = !value; }
        }

        /// <summary>
        /// A data grid has no group panel; the value is kept only.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public event CanSelectRowEventHandler CanSelectRow;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // This stub raises the event only after the selection has changed, with empty
            // arguments, so a handler cannot stop it; in DevExpress the event comes before a row
            // is selected and can refuse it.
            CanSelectRow?.Invoke(this, new CanSelectRowEventArgs());
            base.OnSelectionChanged(e);
        }

        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            base.OnAutoGeneratingColumn(e);
            Binding binding = (e.Column as DataGridTextColumn)?.Binding as Binding;
            if (binding != null && Grid != null)
            {
                binding.Converter = new DisplayTextConverter(Grid, e.PropertyName);
            }
        }

        class DisplayTextConverter : IValueConverter
        {
            GridControl _grid;
            string _strFieldName;

            public DisplayTextConverter(GridControl grid, string strFieldName)
            {
                _grid = grid;
                _strFieldName = strFieldName;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return _grid.GetDisplayText(_strFieldName, value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
