// Stand-in for DevExpress PasswordBoxEdit: a plain WPF password box, its password read as Text.
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class PasswordBoxEdit : Decorator
    {
        PasswordBox _pb = new PasswordBox();

        public PasswordBoxEdit()
        {
            Child = _pb;
        }

        public string Text
        {
            get { return _pb.Password; }
            set { _pb.Password = value; }
        }
    }
}
