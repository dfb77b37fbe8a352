// Stand-in for DevExpress ComboBoxEditItem: a plain WPF combo box item (Content and Tag).
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class ComboBoxEditItem : ComboBoxItem
    {
    }
}
