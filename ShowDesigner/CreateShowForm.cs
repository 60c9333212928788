/*
 * A dialog that creates or edits a show's name, artist, audio path, duration and show type. The
 * constructor either wraps the show it is given or makes a default one, lays out five labelled
 * fields and loads the show's values into them. The browse handler fills in the audio path and,
 * when the file reads as a wave, the duration. The OK handler checks the name and only then writes
 * every field back to the show. Cancel writes nothing, so the show keeps its values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorvoDex.Wave;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The show properties dialog: name, artist, audio file, duration and show type. Opened
    /// without a show it makes a new one; with a show it edits that one on OK.
    /// </summary>
    public class CreateShowForm : Form
    {
        /// <summary>
        /// Holds the show being edited, or the new one. It is only written by the OK handler.
        /// </summary>
        public LorvoDex.Show.Show show;
        /// <summary>
        /// True when no show was passed; here it only chooses the window title.
        /// </summary>
        private bool newShow;
        private TextBox tbName = new TextBox();
        private TextBox tbArtist = new TextBox();
        private TextBox tbMedia = new TextBox();
        private Button bnBrowse = new Button { Text = "..." };
        /// <summary>
        /// The duration is in seconds with one decimal, from 1 to 36000 (ten hours). The show
        /// stores it in milliseconds.
        /// </summary>
        private NumericUpDown nDuration = new NumericUpDown { Minimum = 1, Maximum = 36000, Value = 60, DecimalPlaces = 1 };
        private ComboBox cbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private Button bnOk = new Button { Text = "OK", Name = "bnOk" };
        private Button bnCancel = new Button { Text = "Cancel", Name = "bnCancel", DialogResult = DialogResult.Cancel };

        public CreateShowForm() : this(null) { }

        public CreateShowForm(LorvoDex.Show.Show show)
        {
            newShow = show == null;
            this.show = show ?? new LorvoDex.Show.Show { Name = "New Show", ShowType = LorvoDex.Show.Show.EShowType.TWO_SCREEN };
            Text = newShow ? "New Show" : "Show Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(420, 200);
            cbType.Items.AddRange(new object[] { "Standard (one screen)", "Two screens" });
            string[] labels = { "Name", "Artist", "Audio file", "Duration (s)", "Show type" };
            Control[] fields = { tbName, tbArtist, tbMedia, nDuration, cbType };
            // Each row is 30 pixels below the last: label i sits at y = 13 + 30i and field i at y
            // = 10 + 30i, so Duration (i = 3) is at y 100.
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 30), AutoSize = true });
                fields[i].Location = new Point(100, 10 + i * 30);
                fields[i].Width = i == 2 ? 270 : 300;
                Controls.Add(fields[i]);
            }
            bnBrowse.SetBounds(375, 39, 25, 22);
            bnOk.SetBounds(240, 165, 75, 25);
            bnCancel.SetBounds(325, 165, 75, 25);
            Controls.AddRange(new Control[] { bnBrowse, bnOk, bnCancel });
            // bnOk has no DialogResult of its own, so Enter runs bnOk_Click, which can refuse an
            // empty name and keep the dialog open.
            AcceptButton = bnOk;
            CancelButton = bnCancel;
            bnBrowse.Click += bnBrowse_Click;
            bnOk.Click += bnOk_Click;

            tbName.Text = this.show.Name;
            tbArtist.Text = this.show.Artist;
            tbMedia.Text = this.show.MediaFile;
            // Milliseconds become seconds, e.g. 95500 becomes 95.5, capped at 36000. A duration of
            // zero or less keeps the default of 60.
            if (this.show.Duration > 0)
                nDuration.Value = Math.Min(nDuration.Maximum, this.show.Duration / 1000m);
            // The enum value is used as the item index, so the enum's order must match the two
            // items added above.
            cbType.SelectedIndex = (int)this.show.ShowType;
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Audio|*.wav;*.mp3;*.wma|All Files|*.*", CheckFileExists = true };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tbMedia.Text = dlg.FileName;
                // A PCM .wav gives the duration.
                try
                {
                    WaveReader wave = new WaveReader(dlg.FileName);
                    // Data[0].Length divided by SampleRate, rounded to 0.1 s and clamped to the
                    // box's range, gives the duration: 2205000 at 44100 gives 50.0. Any exception
                    // while reading is swallowed, so the path is kept and the duration is left as
                    // it was.
                    if (wave.SampleRate > 0 && wave.Data != null && wave.Data.Length > 0)
                        nDuration.Value = Math.Max(nDuration.Minimum, Math.Min(nDuration.Maximum, Math.Round((decimal)wave.Data[0].Length / wave.SampleRate, 1)));
                }
                catch (Exception) { }
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // A name that is only whitespace also counts as empty.
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a name for the show.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            show.Name = tbName.Text.Trim();
            show.Artist = tbArtist.Text;
            show.MediaFile = tbMedia.Text;
            // Converts seconds back to milliseconds: 95.5 becomes 95500. One decimal place always
            // gives a whole number.
            show.Duration = (int)(nDuration.Value * 1000);
            show.ShowType = (LorvoDex.Show.Show.EShowType)cbType.SelectedIndex;
            // Set on every OK, even when nothing was changed.
            show.Modified = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
