// Stand-in for DevComponents DevComponents.DotNetBar.MessageBoxEx (UI library not served by any registry): shows a plain Windows Forms MessageBox.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
