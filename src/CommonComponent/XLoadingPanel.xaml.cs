/*
 * Code-behind for a user control whose visuals are defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace ELVITO.CommonComponent
{
    /// <summary>
    /// XLoadingPanel.xaml 的交互逻辑
    /// </summary>
    public partial class XLoadingPanel : UserControl
    {
        public XLoadingPanel()
        {
            // Loads the XAML-defined content; without this call the panel renders empty.
            InitializeComponent();
        }
    }
}
