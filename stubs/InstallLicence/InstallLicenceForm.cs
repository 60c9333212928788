// Stand-in for InstallLicence.exe (see Program.cs): its window. A typed licence key is refused and
// nothing is written.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InstallLicenceStandIn
{
    /// <summary>
    /// Fixed dialog with a key box: Install, or Enter, only shows the refusal and reads no key;
    /// Close or Escape closes it.
    /// </summary>
    public class InstallLicenceForm : Form
    {
        public const string Refusal = "The licence key is not valid. No licence was installed.";

        private readonly TextBox tbKey = new TextBox { Name = "tbKey", Location = new Point(100, 15), Width = 260 };

        public InstallLicenceForm()
        {
            Text = "Install Licence";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(380, 90);
            Button install = new Button { Text = "Install", Location = new Point(194, 52) };
            Button close = new Button { Text = "Close", Location = new Point(285, 52), DialogResult = DialogResult.Cancel };
            install.Click += (s, e) => MessageBox.Show(this, Refusal, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            close.Click += (s, e) => Close();
            Controls.Add(new Label { Text = "Licence key:", Location = new Point(12, 18), AutoSize = true });
            Controls.Add(tbKey);
            Controls.Add(install);
            Controls.Add(close);
            AcceptButton = install;
            CancelButton = close;
        }
    }
}
