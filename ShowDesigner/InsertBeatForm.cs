/*
 * Lets the user add beat markers or lighting events to a show by pressing Insert while playback
 * runs, timed from the player's current time. Picking a display item fills the segment list, and
 * picking a segment stores di and seg and fills the colour list; bnInsert_Click then reads those
 * fields together with the type, positioning, duration and reaction time. The play, stop and clear
 * buttons pass their work to mainForm and do nothing when it is null. ActiveShow swaps in another
 * show and restarts that chain of list fills.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    public class InsertBeatForm : Form
    {
        private MainForm mainForm;
        private Show.Show show;
        /// <summary>
        /// di and seg are null until a segment is first picked. ActiveShow clears the lists but
        /// leaves both fields as they are.
        /// </summary>
        private Show.DisplayItem di;
        private Show.Segment seg;

        private System.ComponentModel.IContainer components = null;
        private Button bnPlayTop;
        private Button bnClose;
        private Button bnPlayBottom;
        private Button bnPlay;
        private Button bnStop;
        private Button bnClearScreenBeats;
        private Button bnClearAllBeats;
        private Button bnInsert;
        private ComboBox cbDisplayItem;
        private LabelX lbDisplayItem;
        private LabelX lbSegment;
        private ComboBox cbSegment;
        private LabelX lbColour;
        private ComboBox cbColour;
        private ComboBox cbInsertType;
        private LabelX label6;
        private LabelX lbDuration;
        private NumericUpDown nDuration;
        private NumericUpDown nReactionTime;
        private LabelX label1;
        private ComboBox cbposition;
        private LabelX lbPositioning;

        /// <summary>
        /// This constructor leaves mainForm and show null, which is why the handlers check for
        /// null.
        /// </summary>
        public InsertBeatForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// No display item is selected here, unlike in ActiveShow, so the segment and colour lists
        /// stay empty and seg stays null until the user picks an item.
        /// </summary>
        public InsertBeatForm(MainForm mainForm, Show.Show show)
        {
            this.InitializeComponent();
            this.mainForm = mainForm;
            this.show = show;

            // Setting the index fires cbInsertType_SelectedIndexChanged, which hides the event
            // controls for the beat type.
            this.cbInsertType.SelectedIndex = 0;
            // Index 0 is Center, so by default an event is placed around the tap.
            this.cbposition.SelectedIndex = 0;

            //**** Show Items
            cbDisplayItem.Items.AddRange(show.GetSegments().Keys.ToArray());
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            // bnClose is also the form's CancelButton, so Escape reaches this handler too.
            Close();
        }

        private void bnPlay_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.Play();
            }

            // Focus returns to Insert so the next tap or key press lands on it.
            this.bnInsert.Focus();
        }

        /// <summary>
        /// Unlike the play handlers, this one leaves focus where it is.
        /// </summary>
        private void bnStop_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.Stop();
            }
        }

        private void bnPlayTop_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.PlayTopScreen();
            }

            this.bnInsert.Focus();
        }

        private void bnPlayBottom_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                mainForm.PlayBottomScreen();
            }

            this.bnInsert.Focus();
        }

        private void bnInsert_Click(object sender, EventArgs e)
        {
            // A tap only has a time while the player is running, so presses made while stopped are
            // dropped.
            if (show is null || !ShowForm.Player.isPlaying())
            {
                return;
            }

            // Only the event branch assigns evt; beat markers go straight to the show.
            Show.Event evt = null;

            // Back-date the tap by the reaction time (0 to 500). Example: CurrentTime 12000 with
            // reaction 100 gives 11900.
            int position = ShowForm.Player.CurrentTime - (int)nReactionTime.Value;

            // Indices 0 to 3 match markers A to D in the order cbInsertType lists them.
            if (cbInsertType.SelectedIndex == 0)
            {
                // The position is not clamped, so a tap 50 into playback with reaction 100 passes
                // -50.
                this.show.AddBeat(position, EBeatType.BEAT_A, false);
            }
            else if (cbInsertType.SelectedIndex == 1)
            {
                this.show.AddBeat(position, EBeatType.BEAT_B, false);
            }
            else if (cbInsertType.SelectedIndex == 2)
            {
                this.show.AddBeat(position, EBeatType.BEAT_C, false);
            }
            else if (cbInsertType.SelectedIndex == 3)
            {
                this.show.AddBeat(position, EBeatType.BEAT_D, false);
            }
            else
            {
                // Event types need a segment and a colour, but beat markers do not.
                if (this.seg is null || this.cbColour.SelectedItem is null)
                {
                    return;
                }

                // nDuration runs from 5 up to the control's default maximum of 100, so dis is 50
                // to 1000. The default of 10 gives 100.
                int dis = (int)nDuration.Value * 10;

                // Center moves the start back by half the length and Before by the whole length,
                // so the event ends at the tap. After (index 2) starts it at the tap. Example:
                // 11900 with dis 100 gives 11850 for Center and 11800 for Before.
                if (cbposition.SelectedIndex == 0)
                    position -= (dis / 2);
                else if (cbposition.SelectedIndex == 1)
                    position -= dis;

                // These indices follow the item order in cbInsertType: 4 is On at 255, 5 fades 0
                // to 255 and 6 fades 255 to 0. Reordering the list changes what gets inserted.
                if (cbInsertType.SelectedIndex == 4)
                    evt = new EventOn(seg, position, dis, 255, Color.FromName(this.cbColour.SelectedItem.ToString()));
                else if (cbInsertType.SelectedIndex == 5)
                    evt = new EventFade(seg, position, dis, 0, 255, Color.FromName(this.cbColour.SelectedItem.ToString()));
                else if (cbInsertType.SelectedIndex == 6)
                    evt = new EventFade(seg, position, dis, 255, 0, Color.FromName(this.cbColour.SelectedItem.ToString()));

                // evt is still null only when the type index is past 6.
                if (evt != null)
                {
                    this.seg.Add(evt);
                }
            }
        }

        /// <summary>
        /// This also runs from the constructor when the index is first set to 0.
        /// </summary>
        private void cbInsertType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices above 3 are lighting events, so only they show the segment, colour, duration
            // and positioning controls.
            this.cbDisplayItem.Visible = cbInsertType.SelectedIndex > 3;
            this.cbSegment.Visible = cbInsertType.SelectedIndex > 3;
            this.lbDuration.Visible = cbInsertType.SelectedIndex > 3;
            this.lbDisplayItem.Visible = cbInsertType.SelectedIndex > 3;
            this.lbSegment.Visible = cbInsertType.SelectedIndex > 3;
            this.nDuration.Visible = cbInsertType.SelectedIndex > 3;
            this.lbPositioning.Visible = cbInsertType.SelectedIndex > 3;
            this.cbposition.Visible = cbInsertType.SelectedIndex > 3;
            this.cbColour.Visible = cbInsertType.SelectedIndex > 3;
            this.lbColour.Visible = cbInsertType.SelectedIndex > 3;
        }

        /// <summary>
        /// This replaces the show and empties all three lists. A null show or an empty segment map
        /// leaves them empty with nothing selected.
        /// </summary>
        internal void ActiveShow(Show.Show show)
        {
            this.show = show;

            cbDisplayItem.Items.Clear();
            cbSegment.Items.Clear();
            cbColour.Items.Clear();

            if (show is object)
            {
                Dictionary<string, string> segMap = show.GetSegments();

                if (segMap != null && segMap.Count > 0)
                {
                    cbDisplayItem.Items.AddRange(segMap.Keys.ToArray());
                    // This cascades through the handlers, filling segments and then colours, and
                    // sets seg.
                    cbDisplayItem.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The dependent lists are cleared first so that an item with no map entry leaves no
        /// segments or colours from the previous item.
        /// </summary>
        private void cbDisplayItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSegment.Items.Clear();
            cbColour.Items.Clear();

            if (show is null || cbDisplayItem.SelectedItem is null)
            {
                return;
            }

            Dictionary<string, string> segMap = show.GetSegments();
            if (segMap != null && segMap.ContainsKey(cbDisplayItem.SelectedItem.ToString()))
            {
                // The map value holds the item's segment names separated by commas.
                string[] segs = segMap[cbDisplayItem.SelectedItem.ToString()].Split(new char[] { ',' });
                if (segs != null && segs.Count() > 0)
                {
                    cbSegment.Items.AddRange(segs);
                    // Selecting the first segment fires cbSegment_SelectedIndexChanged, which sets
                    // di and seg and fills the colours.
                    cbSegment.SelectedIndex = 0;
                }
            }
        }

        private void cbSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbColour.Items.Clear();

            if (show is null || cbDisplayItem.SelectedItem is null || cbSegment.SelectedItem is null)
            {
                return;
            }

            // di and seg are stored for bnInsert_Click, so they change only when a segment is
            // picked.
            this.di = show.GetRow(cbDisplayItem.SelectedItem.ToString()) as Show.DisplayItem;
            // The segment name comes from the comma-separated map value, and the display item's
            // own lookup resolves it.
            this.seg = this.di.GetSegment(cbSegment.SelectedItem.ToString());
            foreach (Color c in this.seg.GetAvailableColours())
            {
                // Only the colour name is stored, and bnInsert_Click turns it back into a Color
                // with Color.FromName.
                this.cbColour.Items.Add(c.Name);
            }

            if (this.cbColour.Items.Count > 0)
            {
                // With no available colours, nothing is selected, and bnInsert_Click then returns
                // without inserting an event.
                this.cbColour.SelectedIndex = 0;
            }
        }

        private void bnClearAllBeats_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                // EBeatType.ALL selects every beat type for clearing.
                mainForm.ClearBeats("CLEAR ALL", EBeatType.ALL);
            }
        }

        private void bnClearScreenBeats_Click(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                // This passes the same beat type as Clear All. Only the label argument differs.
                mainForm.ClearBeats("CLEAR SCREEN", EBeatType.ALL);
            }
        }

        /// <summary>
        /// components is only disposed when it was created, and the base form disposes the controls
        /// it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are laid out here. The order of cbInsertType's items must match the indices
        /// that bnInsert_Click and cbInsertType_SelectedIndexChanged test, and nDuration's minimum
        /// of 5 and nReactionTime's maximum of 500 bound the values used there. The form stays on
        /// top with no control box, and StartPosition is Manual, so the window opens at the
        /// Location it is given instead of being centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnPlayTop = new Button();
            this.bnClose = new Button();
            this.bnPlayBottom = new Button();
            this.bnPlay = new Button();
            this.bnStop = new Button();
            this.bnClearScreenBeats = new Button();
            this.bnClearAllBeats = new Button();
            this.bnInsert = new Button();
            this.cbDisplayItem = new ComboBox();
            this.lbDisplayItem = new LabelX();
            this.lbSegment = new LabelX();
            this.cbSegment = new ComboBox();
            this.lbColour = new LabelX();
            this.cbColour = new ComboBox();
            this.cbInsertType = new ComboBox();
            this.label6 = new LabelX();
            this.lbDuration = new LabelX();
            this.nDuration = new NumericUpDown();
            this.nReactionTime = new NumericUpDown();
            this.label1 = new LabelX();
            this.cbposition = new ComboBox();
            this.lbPositioning = new LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nReactionTime)).BeginInit();
            this.SuspendLayout();
            // 
            // bnPlayTop
            // 
            this.bnPlayTop.Image = Properties.Resources.play_up_32;
            this.bnPlayTop.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnPlayTop.Location = new Point(97, 2);
            this.bnPlayTop.Name = "bnPlayTop";
            this.bnPlayTop.Size = new Size(89, 52);
            this.bnPlayTop.TabIndex = 1;
            this.bnPlayTop.Text = "Play Top Screen";
            this.bnPlayTop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bnPlayTop.UseVisualStyleBackColor = true;
            this.bnPlayTop.Click += new EventHandler(this.bnPlayTop_Click);
            // 
            // bnClose
            // 
            this.bnClose.DialogResult = DialogResult.Cancel;
            this.bnClose.Location = new Point(353, 259);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new Size(75, 50);
            this.bnClose.TabIndex = 2;
            this.bnClose.Text = "Close";
            this.bnClose.UseVisualStyleBackColor = true;
            this.bnClose.Click += new EventHandler(this.bnClose_Click);
            // 
            // bnPlayBottom
            // 
            this.bnPlayBottom.Image = Properties.Resources.play_down_32;
            this.bnPlayBottom.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnPlayBottom.Location = new Point(195, 2);
            this.bnPlayBottom.Name = "bnPlayBottom";
            this.bnPlayBottom.Size = new Size(89, 52);
            this.bnPlayBottom.TabIndex = 3;
            this.bnPlayBottom.Text = "Play Bottom Screen";
            this.bnPlayBottom.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bnPlayBottom.UseVisualStyleBackColor = true;
            this.bnPlayBottom.Click += new EventHandler(this.bnPlayBottom_Click);
            // 
            // bnPlay
            // 
            this.bnPlay.Image = Properties.Resources.play_32;
            this.bnPlay.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnPlay.Location = new Point(2, 2);
            this.bnPlay.Name = "bnPlay";
            this.bnPlay.Size = new Size(89, 52);
            this.bnPlay.TabIndex = 4;
            this.bnPlay.Text = "Play";
            this.bnPlay.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bnPlay.UseVisualStyleBackColor = true;
            this.bnPlay.Click += new EventHandler(this.bnPlay_Click);
            // 
            // bnStop
            // 
            this.bnStop.Image = Properties.Resources.stop_32;
            this.bnStop.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnStop.Location = new Point(290, 2);
            this.bnStop.Name = "bnStop";
            this.bnStop.Size = new Size(89, 52);
            this.bnStop.TabIndex = 5;
            this.bnStop.Text = "Stop";
            this.bnStop.TextAlign = ContentAlignment.MiddleLeft;
            this.bnStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bnStop.UseVisualStyleBackColor = true;
            this.bnStop.Click += new EventHandler(this.bnStop_Click);
            // 
            // bnClearScreenBeats
            // 
            this.bnClearScreenBeats.Location = new Point(2, 259);
            this.bnClearScreenBeats.Name = "bnClearScreenBeats";
            this.bnClearScreenBeats.Size = new Size(89, 50);
            this.bnClearScreenBeats.TabIndex = 6;
            this.bnClearScreenBeats.Text = "Clear Screen Beats";
            this.bnClearScreenBeats.UseVisualStyleBackColor = true;
            this.bnClearScreenBeats.Click += new EventHandler(this.bnClearScreenBeats_Click);
            // 
            // bnClearAllBeats
            // 
            this.bnClearAllBeats.Location = new Point(97, 259);
            this.bnClearAllBeats.Name = "bnClearAllBeats";
            this.bnClearAllBeats.Size = new Size(89, 50);
            this.bnClearAllBeats.TabIndex = 7;
            this.bnClearAllBeats.Text = "Clear All Beats";
            this.bnClearAllBeats.UseVisualStyleBackColor = true;
            this.bnClearAllBeats.Click += new EventHandler(this.bnClearAllBeats_Click);
            // 
            // bnInsert
            // 
            this.bnInsert.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnInsert.Location = new Point(2, 72);
            this.bnInsert.Name = "bnInsert";
            this.bnInsert.Size = new Size(184, 175);
            this.bnInsert.TabIndex = 13;
            this.bnInsert.Text = "Press to Insert";
            this.bnInsert.UseVisualStyleBackColor = true;
            this.bnInsert.Click += new EventHandler(this.bnInsert_Click);
            // 
            // cbDisplayItem
            // 
            this.cbDisplayItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDisplayItem.FormattingEnabled = true;
            this.cbDisplayItem.Location = new Point(273, 123);
            this.cbDisplayItem.Name = "cbDisplayItem";
            this.cbDisplayItem.Size = new Size(155, 21);
            this.cbDisplayItem.TabIndex = 15;
            this.cbDisplayItem.SelectedIndexChanged += new EventHandler(this.cbDisplayItem_SelectedIndexChanged);
            // 
            // lbDisplayItem
            // 
            this.lbDisplayItem.AutoSize = true;
            this.lbDisplayItem.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbDisplayItem.Location = new Point(201, 126);
            this.lbDisplayItem.Name = "lbDisplayItem";
            this.lbDisplayItem.Size = new Size(63, 15);
            this.lbDisplayItem.TabIndex = 14;
            this.lbDisplayItem.Text = "Display Item";
            // 
            // lbSegment
            // 
            this.lbSegment.AutoSize = true;
            this.lbSegment.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbSegment.Location = new Point(218, 153);
            this.lbSegment.Name = "lbSegment";
            this.lbSegment.Size = new Size(47, 15);
            this.lbSegment.TabIndex = 16;
            this.lbSegment.Text = "Segment";
            // 
            // cbSegment
            // 
            this.cbSegment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSegment.FormattingEnabled = true;
            this.cbSegment.Location = new Point(273, 150);
            this.cbSegment.Name = "cbSegment";
            this.cbSegment.Size = new Size(155, 21);
            this.cbSegment.TabIndex = 17;
            this.cbSegment.SelectedIndexChanged += new EventHandler(this.cbSegment_SelectedIndexChanged);
            // 
            // lbColour
            // 
            this.lbColour.AutoSize = true;
            this.lbColour.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbColour.Location = new Point(230, 180);
            this.lbColour.Name = "lbColour";
            this.lbColour.Size = new Size(35, 15);
            this.lbColour.TabIndex = 18;
            this.lbColour.Text = "Colour";
            // 
            // cbColour
            // 
            this.cbColour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbColour.FormattingEnabled = true;
            this.cbColour.Location = new Point(273, 177);
            this.cbColour.Name = "cbColour";
            this.cbColour.Size = new Size(155, 21);
            this.cbColour.TabIndex = 19;
            // 
            // cbInsertType
            // 
            this.cbInsertType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsertType.FormattingEnabled = true;
            this.cbInsertType.Items.AddRange(new object[] {
            "Insert Beat Marker A",
            "Insert Beat Marker B",
            "Insert Beat Marker C",
            "Insert Beat Marker D",
            "Insert On Event",
            "Insert Fade Up Event",
            "Insert Fade Down Event"});
            this.cbInsertType.Location = new Point(273, 96);
            this.cbInsertType.Name = "cbInsertType";
            this.cbInsertType.Size = new Size(155, 21);
            this.cbInsertType.TabIndex = 21;
            this.cbInsertType.SelectedIndexChanged += new EventHandler(this.cbInsertType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackgroundStyle.CornerType = eCornerType.Square;
            this.label6.Location = new Point(228, 99);
            this.label6.Name = "label6";
            this.label6.Size = new Size(33, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "Action";
            // 
            // lbDuration
            // 
            this.lbDuration.AutoSize = true;
            this.lbDuration.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbDuration.Location = new Point(189, 234);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new Size(75, 15);
            this.lbDuration.TabIndex = 22;
            this.lbDuration.Text = "Event Duration";
            // 
            // nDuration
            // 
            this.nDuration.Location = new Point(273, 231);
            this.nDuration.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nDuration.Name = "nDuration";
            this.nDuration.Size = new Size(61, 20);
            this.nDuration.TabIndex = 23;
            this.nDuration.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // nReactionTime
            // 
            this.nReactionTime.Location = new Point(273, 70);
            this.nReactionTime.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nReactionTime.Name = "nReactionTime";
            this.nReactionTime.Size = new Size(61, 20);
            this.nReactionTime.TabIndex = 24;
            this.nReactionTime.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackgroundStyle.CornerType = eCornerType.Square;
            this.label1.Location = new Point(192, 72);
            this.label1.Name = "label1";
            this.label1.Size = new Size(73, 15);
            this.label1.TabIndex = 25;
            this.label1.Text = "Reaction Time";
            // 
            // cbposition
            // 
            this.cbposition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbposition.FormattingEnabled = true;
            this.cbposition.Items.AddRange(new object[] {
            "Center",
            "Before",
            "After"});
            this.cbposition.Location = new Point(273, 204);
            this.cbposition.Name = "cbposition";
            this.cbposition.Size = new Size(155, 21);
            this.cbposition.TabIndex = 27;
            // 
            // lbPositioning
            // 
            this.lbPositioning.AutoSize = true;
            this.lbPositioning.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbPositioning.Location = new Point(207, 207);
            this.lbPositioning.Name = "lbPositioning";
            this.lbPositioning.Size = new Size(57, 15);
            this.lbPositioning.TabIndex = 26;
            this.lbPositioning.Text = "Positioning";
            // 
            // InsertBeatForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.bnClose;
            this.ClientSize = new Size(431, 314);
            this.ControlBox = false;
            this.Controls.Add(this.cbposition);
            this.Controls.Add(this.lbPositioning);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nReactionTime);
            this.Controls.Add(this.nDuration);
            this.Controls.Add(this.lbDuration);
            this.Controls.Add(this.cbInsertType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bnClearAllBeats);
            this.Controls.Add(this.cbDisplayItem);
            this.Controls.Add(this.bnClearScreenBeats);
            this.Controls.Add(this.bnInsert);
            this.Controls.Add(this.lbDisplayItem);
            this.Controls.Add(this.bnStop);
            this.Controls.Add(this.cbColour);
            this.Controls.Add(this.bnPlay);
            this.Controls.Add(this.lbSegment);
            this.Controls.Add(this.bnPlayBottom);
            this.Controls.Add(this.lbColour);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.cbSegment);
            this.Controls.Add(this.bnPlayTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertBeatForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Insert Beat or Event";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.nDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nReactionTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
