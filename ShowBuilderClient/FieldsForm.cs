/*
 * Builds small modal dialogs from a list of field labels, one label and text box per entry, and
 * returns the trimmed entries through Values in label order, so callers index results by label
 * position. The base OK handler closes only when every field has text. LoginForm replaces it with
 * a call to the wrapper's Connect and adds links that open further FieldsForm dialogs for creating
 * an account and resetting a password. Exceptions from these service calls are caught and shown as
 * a message, leaving the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.ShowBuilderClient
{
    /// <summary>
    /// A small dialog of labelled text boxes (log in, create account, reset and change password).
    /// Labels starting with '*' are password fields. Values holds the entries after OK.
    /// </summary>
    public class FieldsForm : Form
    {
        /// <summary>
        /// One box per label, in the same order, so index i in Values and SetValue means labels[i].
        /// </summary>
        private TextBox[] boxes;
        protected Button bnOK = new Button();
        protected Button bnCancel = new Button();
        protected FlowLayoutPanel links = new FlowLayoutPanel();

        public FieldsForm(string title, params string[] labels)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            // Height grows 30 pixels per field plus 90 for the link row and buttons: two fields
            // give 150.
            ClientSize = new Size(380, 30 * labels.Length + 90);
            boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                Label l = new Label();
                l.Text = labels[i].TrimStart('*');
                l.SetBounds(12, 15 + 30 * i, 120, 20);
                boxes[i] = new TextBox();
                // The name lets other code find a box by index through Controls, as
                // ResetPassword_Click does with txt0.
                boxes[i].Name = "txt" + i;
                boxes[i].UseSystemPasswordChar = labels[i].StartsWith("*");
                boxes[i].SetBounds(135, 12 + 30 * i, 230, 20);
                Controls.Add(l);
                Controls.Add(boxes[i]);
            }
            links.SetBounds(12, 15 + 30 * labels.Length, 360, 24);
            Controls.Add(links);
            bnOK.Text = "OK";
            bnOK.SetBounds(209, ClientSize.Height - 35, 75, 25);
            // OK carries no DialogResult, so the dialog closes on OK only when the handler sets
            // one; Cancel's DialogResult closes the modal dialog directly.
            bnOK.Click += new EventHandler(bnOK_Click);
            bnCancel.Text = "Cancel";
            bnCancel.DialogResult = DialogResult.Cancel;
            bnCancel.SetBounds(290, ClientSize.Height - 35, 75, 25);
            Controls.Add(bnOK);
            Controls.Add(bnCancel);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = bnOK;
            CancelButton = bnCancel;
        }

        public string[] Values
        {
            // A new array is built on each read, and because of the trimming a field of only
            // spaces counts as empty.
            get { return Array.ConvertAll(boxes, b => b.Text.Trim()); }
        }

        protected void SetValue(int i, string value)
        {
            boxes[i].Text = value;
        }

        protected void AddLink(string text, EventHandler click)
        {
            LinkLabel l = new LinkLabel();
            l.Text = text;
            l.AutoSize = true;
            // Any exception from the link's handler, such as a failed service call in a dialog it
            // opens, is reported here instead of leaving the event.
            l.LinkClicked += delegate
            {
                try
                {
                    click(this, EventArgs.Empty);
                }
                catch (Exception x)
                {
                    MessageBox.Show("The Show Builder service could not be reached.\n" + x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            links.Controls.Add(l);
        }

        /// <summary>
        /// Closes with OK when every field is filled; a subclass may do the work first.
        /// </summary>
        protected virtual void bnOK_Click(object sender, EventArgs e)
        {
            if (Array.Exists(Values, v => v.Length == 0))
            {
                MessageBox.Show("Please fill in every field.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// The log in dialog: logs in through the wrapper, and offers to create an account or to reset
    /// a forgotten password.
    /// </summary>
    public class LoginForm : FieldsForm
    {
        private WebServiceWrapper wrapper;

        public LoginForm(WebServiceWrapper wrapper)
            : base("Show Builder - Log In", "Email address", "*Password")
        {
            this.wrapper = wrapper;
            bnOK.Text = "Log In";
            AddLink("Create an account...", new EventHandler(CreateAccount_Click));
            AddLink("Forgotten your password?", new EventHandler(ResetPassword_Click));
        }

        /// <summary>
        /// Replaces the base empty-field check: the dialog stays open unless Connect answers OK.
        /// </summary>
        protected override void bnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Values index 0 is the email address and 1 the password; AskTerms is handed to
                // Connect as a callback, not called here.
                ResponseCodeOK(wrapper.Connect(Values[0], Values[1], AskTerms));
            }
            catch (Exception x)
            {
                MessageBox.Show("The Show Builder service could not be reached.\n" + x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ResponseCodeOK(ShowBuilderWebService.ResponseCode rc)
        {
            if (rc == ShowBuilderWebService.ResponseCode.OK)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(WebServiceWrapper.Message(rc), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// True only when the user answers Yes.
        /// </summary>
        internal static bool AskTerms()
        {
            return MessageBox.Show("Before using the Show Builder you must accept its terms and conditions:\n\n" +
                "The shows built for you are for use with your own display only.\n\nDo you accept these terms?",
                "Show Builder - Terms and Conditions", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void CreateAccount_Click(object sender, EventArgs e)
        {
            using (FieldsForm f = new FieldsForm("Show Builder - Create Account", "Email address", "*Password", "*Confirm password", "First name", "Last name", "Security key"))
            {
                // The same dialog is shown again after a mismatch or a refused account, keeping
                // the entries, until the service accepts or the user cancels.
                while (f.ShowDialog(this) == DialogResult.OK)
                {
                    string[] v = f.Values;
                    if (v[1] != v[2])
                    {
                        MessageBox.Show("The passwords do not match.", f.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }
                    // Indexes follow the labels: 0 email, 1 password, 3 first name, 4 last name, 5
                    // security key; the confirmation at 2 is only compared, not sent.
                    ShowBuilderWebService.ResponseCode rc = wrapper.CreateAccount(v[0], v[1], v[3], v[4], v[5]);
                    if (rc == ShowBuilderWebService.ResponseCode.OK)
                    {
                        // On success the new email and password are copied into this log in
                        // dialog, ready for OK.
                        SetValue(0, v[0]);
                        SetValue(1, v[1]);
                        MessageBox.Show("Your account has been created. You can now log in.", f.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    MessageBox.Show(WebServiceWrapper.Message(rc), f.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void ResetPassword_Click(object sender, EventArgs e)
        {
            using (FieldsForm f = new FieldsForm("Show Builder - Reset Password", "Email address", "Last name"))
            {
                // The reset form's email box starts with whatever is in this dialog's email box.
                f.Controls["txt0"].Text = Values[0];
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    ShowBuilderWebService.ResponseCode rc = wrapper.ResetPassword(f.Values[0], f.Values[1]);
                    MessageBox.Show(rc == ShowBuilderWebService.ResponseCode.OK ? "A new password has been sent to your email address." : WebServiceWrapper.Message(rc),
                        f.Text, MessageBoxButtons.OK, rc == ShowBuilderWebService.ResponseCode.OK ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                }
            }
        }
    }
}
