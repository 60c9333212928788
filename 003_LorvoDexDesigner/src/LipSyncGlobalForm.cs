using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The global lip-sync settings window, opened modeless from the ribbon. (The smallest
    /// working form: issue 13 writes its settings.)
    /// </summary>
    public class LipSyncGlobalForm : Form
    {
        public LipSyncGlobalForm()
        {
            Text = "Lip Sync Settings";
            ClientSize = new Size(300, 80);
            StartPosition = FormStartPosition.CenterParent;
            Button close = new Button { Text = "Close", Location = new Point(210, 45) };
            close.Click += (s, e) => Close();
            Controls.Add(close);
        }
    }
}
