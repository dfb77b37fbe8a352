/*
 * A rounded blue border with white bold text that acts as a button: releasing the left mouse
 * button over it raises Click, with the button as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ELVITO.CommonComponent
{
    /// <summary>
    /// 화면 버튼 모양의 작은 버튼; 눌리면 Click을 알린다.
    /// </summary>
    public class XButton : Border
    {
        public event EventHandler Click;

        public XButton(string strText)
        {
            Background = new SolidColorBrush(Color.FromRgb(74, 156, 255));
            CornerRadius = new CornerRadius(5);
            Padding = new Thickness(20, 5, 20, 5);
            Cursor = Cursors.Hand;
            Child = new TextBlock() { Text = strText, Foreground = Brushes.White, FontSize = 18, FontWeight = FontWeights.Bold, VerticalAlignment = VerticalAlignment.Center };
            // Click stays null until a handler subscribes, and the null check then skips raising
            // it.
            MouseLeftButtonUp += (s, e) => Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
