// Stand-in for DevComponents DevComponents.DotNetBar.MessageBoxEx (UI library not served by any registry): shows the standard Windows Forms message box.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        /// <summary>
        /// Stored but never read, so it has no effect in this stub; in DotNetBar it turns on the
        /// glass look of the message box.
        /// </summary>
        public static bool EnableGlass { get; set; }

        public static DialogResult Show(string text)
        {
            // Markup tags are stripped to plain text here, while DotNetBar's MessageBoxEx renders
            // its text markup.
            return MessageBox.Show(Markup.ToPlainText(text));
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(Markup.ToPlainText(text), caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, Markup.ToPlainText(text));
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, Markup.ToPlainText(text), caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, Markup.ToPlainText(text), caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, Markup.ToPlainText(text), caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, Markup.ToPlainText(text), caption, buttons, icon, defaultButton);
        }
    }
}
