// Stand-in for DevExpress DateEdit: a plain WPF text box holding a date and time as text.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class DateEdit : TextBox
    {
        public string DisplayFormatString { get; set; }

        /// <summary>
        /// The date and time of the text, time of day included; an unreadable text gives DateTime.MinValue.
        /// </summary>
        public System.DateTime DateTime
        {
            get
            {
                System.DateTime dt;
                System.DateTime.TryParse(Text, out dt);
                return dt;
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            System.DateTime dt;
            if (DisplayFormatString != null && System.DateTime.TryParse(Text, out dt))
            {
                Text = dt.ToString(DisplayFormatString);
            }
        }
    }
}
