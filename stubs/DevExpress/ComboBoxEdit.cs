// Stand-in for DevExpress ComboBoxEdit: a plain WPF combo box whose Text, when set, selects the
// item of that text.
using System.Linq;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class ComboBoxEdit : ComboBox
    {
        public bool IsTextEditable
        {
            get { return IsEditable; }
            set { IsEditable = value; }
        }

        public new string Text
        {
            get { return base.Text; }
            set { SelectedItem = Items.Cast<object>().FirstOrDefault(i => ((i as ContentControl)?.Content ?? i).ToString() == value); }
        }
    }
}
