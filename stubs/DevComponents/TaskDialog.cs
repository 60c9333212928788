// Stand-in for DevComponents DevComponents.DotNetBar.TaskDialog (UI library not served by any registry): a plain dialog with the header, text, one button per command (raising its Executed) and the dialog buttons.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class TaskDialog
    {
        public static eTaskDialogResult Show(TaskDialogInfo info)
        {
            return Show(null, info);
        }

        public static eTaskDialogResult Show(IWin32Window owner, TaskDialogInfo info)
        {
            eTaskDialogResult result = eTaskDialogResult.None;
            using (Form form = new Form())
            {
                form.Text = info.Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(420, 10);

                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.FlowDirection = FlowDirection.TopDown;
                panel.WrapContents = false;
                panel.AutoSize = true;
                panel.Dock = DockStyle.Fill;
                panel.Padding = new Padding(10);
                form.Controls.Add(panel);

                // Header, text, footer and command texts become plain labels and buttons with
                // markup removed, whereas DotNetBar's TaskDialog renders its text markup.
                AddLabel(panel, info.Header, true);
                AddLabel(panel, info.Text, false);
                if (info.Buttons != null)
                {
                    foreach (Command command in info.Buttons)
                    {
                        if (command == null)
                            continue;
                        Command cmd = command;
                        Button button = new Button();
                        button.Text = Markup.ToPlainText(cmd.Text);
                        button.Image = cmd.Image;
                        button.ImageAlign = ContentAlignment.MiddleLeft;
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                        button.AutoSize = true;
                        button.MinimumSize = new Size(380, 0);
                        button.Click += delegate
                        {
                            result = eTaskDialogResult.Custom1;
                            form.Close();
                            cmd.Execute();
                        };
                        panel.Controls.Add(button);
                    }
                }
                AddLabel(panel, info.FooterText, false);

                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.AutoSize = true;
                AddButton(buttons, form, info.DialogButtons, eTaskDialogButton.Ok, "OK", eTaskDialogResult.Ok, r => result = r);
                AddButton(buttons, form, info.DialogButtons, eTaskDialogButton.Yes, "Yes", eTaskDialogResult.Yes, r => result = r);
                AddButton(buttons, form, info.DialogButtons, eTaskDialogButton.No, "No", eTaskDialogResult.No, r => result = r);
                AddButton(buttons, form, info.DialogButtons, eTaskDialogButton.Cancel, "Cancel", eTaskDialogResult.Cancel, r => result = r);
                AddButton(buttons, form, info.DialogButtons, eTaskDialogButton.Close, "Close", eTaskDialogResult.Close, r => result = r);
                panel.Controls.Add(buttons);

                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                if (owner != null)
                    form.ShowDialog(owner);
                else
                    form.ShowDialog();
            }
            return result;
        }

        private static void AddLabel(Control parent, string text, bool bold)
        {
            if (string.IsNullOrEmpty(text))
                return;
            Label label = new Label();
            label.Text = Markup.ToPlainText(text);
            label.AutoSize = true;
            label.MaximumSize = new Size(400, 0);
            if (bold)
                label.Font = new Font(label.Font, FontStyle.Bold);
            parent.Controls.Add(label);
        }

        private static void AddButton(Control parent, Form form, eTaskDialogButton shown, eTaskDialogButton which, string text, eTaskDialogResult value, System.Action<eTaskDialogResult> set)
        {
            if ((shown & which) == 0)
                return;
            Button button = new Button();
            button.Text = text;
            button.Click += delegate { set(value); form.Close(); };
            parent.Controls.Add(button);
        }
    }
}
