// Stand-in for DevComponents DevComponents.DotNetBar.TaskDialog (UI library not served by any registry): a modal Form with header, text, command buttons and the standard buttons.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TaskDialog : Form
    {
        private eTaskDialogResult result = eTaskDialogResult.None;

        private TaskDialog(TaskDialogInfo info)
        {
            Text = info.Title;
            Name = "TaskDialog";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(420, 10);
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
            Controls.Add(flow);
            flow.Controls.Add(new Label { Text = StripMarkup(info.Header), Font = new Font(Font.FontFamily, 11f, FontStyle.Bold), AutoSize = true, MaximumSize = new Size(390, 0) });
            flow.Controls.Add(new Label { Text = StripMarkup(info.Text), AutoSize = true, MaximumSize = new Size(390, 0), Margin = new Padding(3, 6, 3, 6) });
            if (info.Buttons != null)
            {
                foreach (Command cmd in info.Buttons)
                {
                    Button b = new Button { Text = StripMarkup(cmd.Text), Image = cmd.Image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Size = new Size(390, 44) };
                    Command c = cmd;
                    b.Click += delegate { result = eTaskDialogResult.Custom; Close(); c.Execute(); };
                    flow.Controls.Add(b);
                }
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Width = 390 };
            foreach (eTaskDialogButton eb in new[] { eTaskDialogButton.Close, eTaskDialogButton.Cancel, eTaskDialogButton.No, eTaskDialogButton.Yes, eTaskDialogButton.Ok })
            {
                if ((info.DialogButtons & eb) == 0)
                    continue;
                Button b = new Button { Text = eb.ToString() };
                eTaskDialogResult r = (eTaskDialogResult)Enum.Parse(typeof(eTaskDialogResult), eb.ToString());
                b.Click += delegate { result = r; Close(); };
                buttons.Controls.Add(b);
            }
            flow.Controls.Add(buttons);
            ClientSize = new Size(420, Math.Min(600, flow.PreferredSize.Height + 20));
        }

        private static string StripMarkup(string text)
        {
            if (text == null)
                return "";
            return Regex.Replace(text.Replace("<br/>", Environment.NewLine), "<[^>]*>", "");
        }

        public static eTaskDialogResult Show(TaskDialogInfo info)
        {
            using (TaskDialog dlg = new TaskDialog(info))
            {
                dlg.ShowDialog();
                return dlg.result;
            }
        }
    }
}
