// Stand-in for the DevExpress grid event arguments that the kiosk handles.
using System;

namespace DevExpress.Xpf.Grid
{
    public class GridColumn
    {
        public string FieldName { get; set; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(string strFieldName, string strDisplayText)
        {
            Column = new GridColumn { FieldName = strFieldName };
            DisplayText = strDisplayText;
        }

        public GridColumn Column { get; private set; }

        public string DisplayText { get; set; }
    }

    public class CanSelectRowEventArgs : EventArgs
    {
    }
}
