/*
 * Binds a settings panel to a TextPlayer. Init copies the player's Settings into the controls, and
 * then each handler either writes one control's change back to Settings or calls the player to
 * switch output, queue a message or reload the word filter. The isLoading flag is raised for the
 * whole of Init so that change events fired by setting controls in code neither write back into
 * Settings nor re-route output. Init has to run before any handler, because the handlers
 * dereference textPlayer, which is null until then.
 */
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using LorvoDex.Show;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ShowPlayer
    {
    public partial class TextMessageControl : UserControl
        {
            /// <summary>
            /// Player whose Settings this control reads and edits; stays null until Init assigns
            /// it.
            /// </summary>
            private TextPlayer textPlayer = null;
            /// <summary>
            /// True only while Init runs; the change handlers test it and do nothing while it is
            /// set.
            /// </summary>
            private bool isLoading = false;

            public TextMessageControl()
                {
                InitializeComponent();                
                }
                
			internal void Init(TextPlayer textPlayer)
			{
				try
				{
					// Raised before any control is touched, because assigning Checked or Value
					// below raises the change events wired in InitializeComponent.
					isLoading = true;
					this.textPlayer = textPlayer;
					bnColour.BackColor = textPlayer.Settings.Color;
					bnBackColour.BackColor = textPlayer.Settings.BackColor;
					cbxRotate.Checked = textPlayer.Settings.Rotate;
					cbxVertical.Checked = textPlayer.Settings.Vertical;
					cbDisplayWhenIdle.Checked = textPlayer.Settings.OnlyDisplayWhenIdle;
					tbObsceneWordsFilename.Text = textPlayer.Settings.WordFilterFilename;
					cbDefaultProfanity.Checked = textPlayer.Settings.IncludeDefaultWords;
					// Loads the filter from the saved filename and default-words flag so the count
					// label shows the list actually in use.
					textPlayer.LoadWordFilter(textPlayer.Settings.WordFilterFilename, textPlayer.Settings.IncludeDefaultWords);
					lbObsceneWordsCount.Text = "( " + textPlayer.NumberOfWordsLoaded + " words currently loaded )";
					// NumericUpDown.Value throws when the stored length falls outside the
					// control's Minimum..Maximum (0..100, since the designer leaves them unset).
					// In that case the designer value of 5 stays and Init carries on.
					try
					{
						nudMaxQueue.Value = textPlayer.Settings.MaxQueueLength;
					}
					catch (Exception )
					{

					}
					// The saved display item's type picks the radio button. An AuxChannel selects
					// Screen with its default screen id, and a PixelItem selects Pixel and becomes
					// the only combo entry. Any other type leaves the designer default, Screen
					// checked.
					if (textPlayer.Settings.displayItem is AuxChannel)
					{
						cbScreen.Checked = true;
						nudScreenId.Value = (textPlayer.Settings.displayItem as AuxChannel).DefaultScreenId;
					}
					else if (textPlayer.Settings.displayItem is PixelItem)
					{
						cbPixel.Checked = true;
						// A ComboBox bound to a DataSource rejects direct Items changes, so any
						// binding left by an earlier Import is cleared first.
						cbPixelItems.DataSource = null;
						cbPixelItems.Items.Add(textPlayer.Settings.displayItem);
						cbPixelItems.DisplayMember = "Name";
						cbPixelItems.SelectedIndex = 0;
					}
				}
				catch (Exception)
				{
				
				}
				finally
				{
					// Cleared in finally so that user edits are handled afterwards even if an
					// exception above was swallowed.
					isLoading = false;
				}
			}
				
				
            /// <summary>
            /// The chosen font reaches Settings only when the dialog returns OK; Cancel keeps the
            /// old font.
            /// </summary>
            private void bnFont_Click(object sender, EventArgs e)
                {
                FontDialog fd = new FontDialog();
                fd.Font = textPlayer.Settings.font;
                if (fd.ShowDialog() == DialogResult.OK)
                    {
                    textPlayer.Settings.font = fd.Font;                    
                    }
                }

            /// <summary>
            /// The button's back colour serves as the swatch, so it is kept equal to
            /// Settings.Color.
            /// </summary>
            private void bnColour_Click(object sender, EventArgs e)
                {
                ColorDialog cd = new ColorDialog();
                cd.SolidColorOnly = true;
                cd.Color = textPlayer.Settings.Color;
                if (cd.ShowDialog() == DialogResult.OK)
                    {
                    textPlayer.Settings.Color = cd.Color;
                    bnColour.BackColor = cd.Color;
                    }
                }

            private void bnBackColour_Click(object sender, EventArgs e)
                {
                ColorDialog cd = new ColorDialog();
                cd.SolidColorOnly = true;
                cd.Color = textPlayer.Settings.BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                    {
                    bnBackColour.BackColor = cd.Color;
                    textPlayer.Settings.BackColor = cd.Color;
                    }
                }

            /// <summary>
            /// Shared by the Rotate and Vertical boxes. Both flags are copied on each event, so a
            /// change to either keeps Settings in step with both.
            /// </summary>
            private void cbxRotate_CheckedChanged(object sender, EventArgs e)
                {
                if (!isLoading)
                    {
                    textPlayer.Settings.Rotate = cbxRotate.Checked;
                    textPlayer.Settings.Vertical = cbxVertical.Checked;
                    }                
                }

            /// <summary>
            /// Also wired to both radio buttons. With Pixel checked, output moves only if a combo
            /// item is selected and implements IPixelLayout; otherwise nothing changes. With Screen
            /// checked, output goes to the screen number shown in nudScreenId.
            /// </summary>
            private void nudScreenId_ValueChanged(object sender, EventArgs e)
                {
                if (!isLoading)
                    {
                    if (cbPixel.Checked)
                        {
                        if (cbPixelItems.SelectedIndex != -1)
                            {
                            IPixelLayout pixelItem = cbPixelItems.SelectedItem as IPixelLayout;
                            if (pixelItem != null)
                                {
                                textPlayer.OutputToPixelItem(pixelItem);
                                cbPixel.Checked = true;
                                }                            
                            }
                        }
                    else
                        {
                        textPlayer.OutputToScreen((int)nudScreenId.Value);                        
                        }
                    }
                }

            private void bnDisplayMessage_Click(object sender, EventArgs e)
                {
                // Empty text is rejected before the scheduler check and nothing is queued.
                if (string.IsNullOrEmpty(tbLocalMessage.Text))
                    {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Please enter your message.", "Nothing to display", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                    }

                // Refused only when a show controller exists, its scheduler is active and it has
                // no current mode. A null controller skips the check entirely.
                if (textPlayer.showController!=null && textPlayer.showController.showScheduler.IsSchedulerActive() &&  textPlayer.showController.CurrentMode == null)
                    {
                    DevComponents.DotNetBar.MessageBoxEx.Show("Can only display messages in Manual or Interactive mode or when a Schedule is Active.", "No Schedule Active.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;                    
                    }

                // Passes the box text as typed, without trimming.
                textPlayer.AddMessage(tbLocalMessage.Text);                
                }

            /// <summary>
            /// Opens a .sho show and keeps only the rows that implement IPixelLayout as output
            /// targets. For PixelItem rows, the animation and each pixel's events from 0 to the
            /// show duration are cleared, so the layout arrives without show content. If Open
            /// fails, its error text is ignored and the combo is left unchanged.
            /// </summary>
            private void bnImport_Click(object sender, EventArgs e)
                {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Show Files|*.sho";
                if (ofd.ShowDialog() == DialogResult.OK)
                    {
                    LorvoDex.Show.Show show = new LorvoDex.Show.Show();
                    string error;
                    if (show.Open(ofd.FileName, out error, null))
                        {
                        var pixels = show.GetRows().Where(x => x is IPixelLayout).ToList();
                        foreach(var row in pixels)
                            {                            
                                if (row is PixelItem)
                                {
                                ((PixelItem)row).animation.Clear();
                                foreach (Pixel pixel in ((PixelItem)row).Pixels)
                                    {
                                    pixel.ClearEvents(0, show.Duration, true);
                                    }
                                }
                             }

                    // Binding replaces any item added by Init. Setting DataSource can raise
                    // SelectedIndexChanged, which routes output to the first imported item.
                    cbPixelItems.DataSource = pixels;
                    cbPixelItems.DisplayMember = "Name";

                    }
                    }
                }

            /// <summary>
            /// Choosing an item routes output to it immediately and checks the Pixel radio so the
            /// panel matches the actual target.
            /// </summary>
            private void cbPixelItems_SelectedIndexChanged(object sender, EventArgs e)
                {
                if (!isLoading && cbPixelItems.SelectedIndex != -1)
                    {
                    IPixelLayout pixelItem = cbPixelItems.SelectedItem as IPixelLayout;
                    if (pixelItem != null)
                        {
                        textPlayer.OutputToPixelItem(pixelItem);                        
                        cbPixel.Checked = true;
                        }
                    }
                }

            private void cbDisplayWhenIdle_CheckedChanged(object sender, EventArgs e)
                {
                if (!isLoading)
                    {
                    textPlayer.Settings.OnlyDisplayWhenIdle = cbDisplayWhenIdle.Checked;
                    }
                }

            private void nudMaxQueue_ValueChanged(object sender, EventArgs e)
                {
                if(!isLoading)
                    {
                    // The decimal-to-int cast drops any fraction; with DecimalPlaces left at 0 the
                    // value is already whole.
                    textPlayer.Settings.MaxQueueLength = (int)nudMaxQueue.Value;
                    }
                }

            private void labelX1_Click(object sender, EventArgs e)
                {

                }

        /// <summary>
        /// A picked file is saved to Settings and loaded at once with the current include-default
        /// flag. The message box shows LoadWordFilter's return value, while the label shows
        /// NumberOfWordsLoaded.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
                ofd.FileName = textPlayer.Settings.WordFilterFilename;
                ofd.Filter = "Text files|*.txt|All Files|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                tbObsceneWordsFilename.Text = ofd.FileName;
                textPlayer.Settings.WordFilterFilename = ofd.FileName;
                int count = textPlayer.LoadWordFilter(ofd.FileName, textPlayer.Settings.IncludeDefaultWords);
                DevComponents.DotNetBar.MessageBoxEx.Show(count + " words loaded","Profanity Filter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                lbObsceneWordsCount.Text = "( " + textPlayer.NumberOfWordsLoaded + " words currently loaded )";
                }

        }

        private void cbDefaultProfanity_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // Only stores the flag; the list keeps its old contents until Load Filter or
                // Browse reloads it.
                textPlayer.Settings.IncludeDefaultWords = cbDefaultProfanity.Checked;
            }
        }

        private void bhLoadFile_Click(object sender, EventArgs e)
        {
            // Reloads from the filename in Settings, not from the text box, so text typed into the
            // box by hand is not used here.
            int count = textPlayer.LoadWordFilter(textPlayer.Settings.WordFilterFilename, textPlayer.Settings.IncludeDefaultWords);
                DevComponents.DotNetBar.MessageBoxEx.Show(count + " words loaded", "Profanity Filter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            lbObsceneWordsCount.Text = "( " + textPlayer.NumberOfWordsLoaded + " words currently loaded )";
            }
    }
    }
