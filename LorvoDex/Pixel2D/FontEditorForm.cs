/*
 * Edits the dot patterns of LED font characters. A font is picked or created in the font combo and
 * a character in the character combo. The character's dots are copied into the data grid, toggled
 * by clicking the drawn grid, and written back to the font with Save. The two spinners set the
 * grid size, which painting, clicking and saving all read. Saving sets a flag that makes closing
 * the form offer to save every font through LEDFontManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D
{
	public class FontEditorForm : Form
	{
		private System.Windows.Forms.NumericUpDown numPixelsAcross;
		private System.Windows.Forms.NumericUpDown numPixelsDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpGridSize;
		private bool[,] data;
		private ComboBox cboFont;
		private Label label3;
		private int colWidth;
		private int colHeight;
		private System.Windows.Forms.Button bntNewFont;
		private ComboBox cboChar;
		private Label label4;
		/// <summary>
		/// The caller's list, set by AttachFont. New fonts are added to it, and it is what gets
		/// saved on close.
		/// </summary>
		private List<LEDFont> fonts;
		private bool modified;
        private PictureBox pictureBox1;
		private GroupBox grpFont;
		private GroupBox grpEditor;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClear;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FontEditorForm()
		{
			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(FontEditorForm_FormClosing);
			// Sized to the largest grid the spinners allow, so changing the grid size never needs
			// a new array. Indexed as [column, row].
			data = new bool[(int)numPixelsAcross.Maximum, (int)numPixelsDown.Maximum];
			data[0, 0] = true;
			data[2, 3] = true;
		}

		void FontEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (modified) {
				// No closes without saving, and Yes saves every font in the list.
				DialogResult result = MessageBox.Show("Fonts have been changed. Save Changes ?", "Fonts", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					// A failed save keeps the form open so the edits are not lost.
					if (!LEDFontManager.SaveFonts(fonts)) {
						e.Cancel = true;
					}
				} else if (result == DialogResult.Cancel) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// New Font adds to this list, so it must be attached before that button is used.
		/// </summary>
		public void AttachFont(List<LEDFont> fonts)
		{
			this.fonts = fonts;
			this.cboFont.DataSource = fonts;
			this.cboFont.DisplayMember = "FontName";
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			//We're going to have to break up the grid down 
			//based on the max given values, as
			//specified by the length and width values
			colWidth = this.pictureBox1.Width / (int)numPixelsAcross.Value;
			colHeight = this.pictureBox1.Height / (int)numPixelsDown.Value;
			using (System.Drawing.SolidBrush backGroundBrush = new System.Drawing.SolidBrush(Color.Red)) {
				// The outer loop walks rows and the inner loop walks columns, which matches
				// data[column, row].
				for (int xcount = 0; xcount < numPixelsDown.Value; xcount++) {
					for (int ycount = 0; ycount < numPixelsAcross.Value; ycount++) {
						Rectangle rect = new Rectangle(ycount * colWidth, xcount * colHeight, colWidth, colHeight);
						g.DrawRectangle(Pens.LightGray, rect);
						if (data[ycount, xcount]) {
							g.FillEllipse(Brushes.Salmon, rect);
						}
					}
				}
			}
		}

		/// <summary>
		/// Wired to both spinners, so a change to either size redraws the grid. Cells beyond the
		/// new size keep their values.
		/// </summary>
		private void numPixelsAcross_ValueChanged(object sender, System.EventArgs e)
		{
			this.pictureBox1.Invalidate();
		}

		/// <summary>
		/// colWidth and colHeight are set by the last paint, so clicks map onto the grid as it is
		/// drawn.
		/// </summary>
		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//Flip the item as determined by the 0,0 coordiate system
			int x = e.X / colWidth;
			int y = e.Y / colHeight;
			// Clicks in the spare strip past the last full cell fall outside the grid and are
			// ignored. For example, x = 212 gives 212 / 42 = 5 with 5 across.
			if (x >= numPixelsAcross.Value || y >= numPixelsDown.Value) {
				return;
			}
			data[x, y] = !data[x, y];
			this.pictureBox1.Invalidate();
		}

		/// <summary>
		/// Loading the font's character list into cboChar lets the user pick which character to
		/// edit.
		/// </summary>
		private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			LEDFont f = this.cboFont.SelectedItem as LEDFont;
			if (f != null) {
				this.cboChar.DataSource = f.CharacterList();
			}
		}

		private void cboChar_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.BindCharactersToCombo();
		}

		private void BindCharactersToCombo()
		{
			LEDFont f = this.cboFont.SelectedItem as LEDFont;
			if (f != null && this.cboChar.Text != "") {
				Character c = f.GetCharacter(this.cboChar.Text[0]);
				try {
					numPixelsAcross.Value = c.Width;
					numPixelsDown.Value = c.Height;
				} catch {
				}
				// Data is stored row by row, so index = row * Width + col; cell (2, 1) in a 5-wide
				// character is index 7. btnSave_Click writes it in the same order.
				int count = 0;
				for (int row = 0; row < c.Height; row++) {
					for (int col = 0; col < c.Width; col++) {
						this.data[col, row] = c.Data[count++];
					}
				}
				this.pictureBox1.Invalidate();
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			ClearData();
		}

		private void ClearData()
		{
			// Clears the whole maximum area, including cells hidden by a smaller grid.
			for (int row = 0; row < numPixelsDown.Maximum; row++) {
				for (int col = 0; col < numPixelsAcross.Maximum; col++) {
					this.data[col, row] = false;
				}
			}
			this.pictureBox1.Invalidate();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			LEDFont f = this.cboFont.SelectedItem as LEDFont;
			if (f != null && this.cboChar.Text != "") {
				// The character takes the current spinner size, and only the cells inside that
				// size are saved.
				Character c = new Character((int)numPixelsAcross.Value, (int)numPixelsDown.Value);
				bool[] arr = new bool[(int)numPixelsAcross.Value * (int)numPixelsDown.Value];
				int count = 0;
				for (int row = 0; row < numPixelsDown.Value; row++) {
					for (int col = 0; col < numPixelsAcross.Value; col++) {
						arr[count++] = this.data[col, row];
					}
				}
				c.Data = arr;
				// Keyed by the first character of the combo's text.
				f.AddCharacter(this.cboChar.Text[0], c);
				// Rebinding refreshes the list so a newly added character appears.
				this.cboChar.DataSource = f.CharacterList();
				// Makes closing the form ask whether to save.
				modified = true;
			}
		}

		private void cboFont_TextChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 while the typed text names no font in the list. The grid and the
			// editor stay disabled until a font is chosen or created.
			if (this.cboFont.SelectedIndex == -1) {
				grpGridSize.Enabled = false;
				grpEditor.Enabled = false;
				// Clears only once, when the typed text first stops matching a font.
				if (!this.bntNewFont.Enabled) {
					// Enabling New Font also records that the clear has been done, so typing more
					// letters does not clear again.
					this.bntNewFont.Enabled = true;
					this.cboChar.DataSource = null;
					ClearData();
				}
			} else {
				this.bntNewFont.Enabled = false;
				grpGridSize.Enabled = true;
				grpEditor.Enabled = true;
			}
		}

		private void bntNewFont_Click(object sender, EventArgs e)
		{
			// The typed text becomes the new font's name, and empty text adds nothing.
			if (this.cboFont.Text.Length > 0) {
				this.fonts.Add(new LEDFont(this.cboFont.Text));
				// A List<T> sends no change notice, so the combo must be rebound to show the new
				// font; DisplayMember is set again after the rebind.
				this.cboFont.DataSource = null;
				this.cboFont.DataSource = fonts;
				this.cboFont.DisplayMember = "FontName";
			}
		}

		private void cboChar_TextChanged(object sender, EventArgs e)
		{
			if (this.cboChar.SelectedIndex == -1 && this.cboChar.Text != "") {
				//Find the current character
				int i = this.cboChar.Items.IndexOf(this.cboChar.Text[0]);
				if (i >= 0) {
					this.cboChar.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The spinners run from 2 to 10 and start at 5. These maximums also size data in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.numPixelsAcross = new System.Windows.Forms.NumericUpDown();
			this.numPixelsDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.grpGridSize = new System.Windows.Forms.GroupBox();
			this.cboFont = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.bntNewFont = new System.Windows.Forms.Button();
			this.cboChar = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpFont = new System.Windows.Forms.GroupBox();
			this.grpEditor = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numPixelsAcross)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPixelsDown)).BeginInit();
			this.grpGridSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpFont.SuspendLayout();
			this.grpEditor.SuspendLayout();
			this.SuspendLayout();
			// 
			// numPixelsAcross
			// 
			this.numPixelsAcross.Location = new System.Drawing.Point(67, 22);
			this.numPixelsAcross.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numPixelsAcross.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numPixelsAcross.Name = "numPixelsAcross";
			this.numPixelsAcross.Size = new System.Drawing.Size(46, 20);
			this.numPixelsAcross.TabIndex = 0;
			this.numPixelsAcross.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numPixelsAcross.ValueChanged += new System.EventHandler(this.numPixelsAcross_ValueChanged);
			// 
			// numPixelsDown
			// 
			this.numPixelsDown.Location = new System.Drawing.Point(178, 22);
			this.numPixelsDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numPixelsDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numPixelsDown.Name = "numPixelsDown";
			this.numPixelsDown.Size = new System.Drawing.Size(46, 20);
			this.numPixelsDown.TabIndex = 1;
			this.numPixelsDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numPixelsDown.ValueChanged += new System.EventHandler(this.numPixelsAcross_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Across";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(137, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Down";
			// 
			// grpGridSize
			// 
			this.grpGridSize.Controls.Add(this.numPixelsAcross);
			this.grpGridSize.Controls.Add(this.label2);
			this.grpGridSize.Controls.Add(this.numPixelsDown);
			this.grpGridSize.Controls.Add(this.label1);
			this.grpGridSize.Location = new System.Drawing.Point(12, 70);
			this.grpGridSize.Name = "grpGridSize";
			this.grpGridSize.Size = new System.Drawing.Size(315, 59);
			this.grpGridSize.TabIndex = 4;
			this.grpGridSize.TabStop = false;
			this.grpGridSize.Text = "Pixel Grid Size";
			// 
			// cboFont
			// 
			this.cboFont.FormattingEnabled = true;
			this.cboFont.Location = new System.Drawing.Point(45, 21);
			this.cboFont.Name = "cboFont";
			this.cboFont.Size = new System.Drawing.Size(179, 21);
			this.cboFont.TabIndex = 5;
			this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
			this.cboFont.TextChanged += new System.EventHandler(this.cboFont_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Font";
			// 
			// bntNewFont
			// 
			this.bntNewFont.Location = new System.Drawing.Point(230, 19);
			this.bntNewFont.Name = "bntNewFont";
			this.bntNewFont.Size = new System.Drawing.Size(75, 23);
			this.bntNewFont.TabIndex = 6;
			this.bntNewFont.Text = "New Font";
			this.bntNewFont.UseVisualStyleBackColor = true;
			this.bntNewFont.Click += new System.EventHandler(this.bntNewFont_Click);
			// 
			// cboChar
			// 
			this.cboChar.FormattingEnabled = true;
			this.cboChar.Location = new System.Drawing.Point(263, 32);
			this.cboChar.MaxLength = 1;
			this.cboChar.Name = "cboChar";
			this.cboChar.Size = new System.Drawing.Size(42, 21);
			this.cboChar.TabIndex = 7;
			this.cboChar.SelectedIndexChanged += new System.EventHandler(this.cboChar_SelectedIndexChanged);
			this.cboChar.TextChanged += new System.EventHandler(this.cboChar_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(260, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Character";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.Location = new System.Drawing.Point(11, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(213, 205);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			// 
			// grpFont
			// 
			this.grpFont.Controls.Add(this.cboFont);
			this.grpFont.Controls.Add(this.bntNewFont);
			this.grpFont.Controls.Add(this.label3);
			this.grpFont.Location = new System.Drawing.Point(12, 12);
			this.grpFont.Name = "grpFont";
			this.grpFont.Size = new System.Drawing.Size(315, 52);
			this.grpFont.TabIndex = 10;
			this.grpFont.TabStop = false;
			this.grpFont.Text = "Font";
			// 
			// grpEditor
			// 
			this.grpEditor.Controls.Add(this.btnSave);
			this.grpEditor.Controls.Add(this.btnClear);
			this.grpEditor.Controls.Add(this.pictureBox1);
			this.grpEditor.Controls.Add(this.cboChar);
			this.grpEditor.Controls.Add(this.label4);
			this.grpEditor.Location = new System.Drawing.Point(12, 135);
			this.grpEditor.Name = "grpEditor";
			this.grpEditor.Size = new System.Drawing.Size(315, 241);
			this.grpEditor.TabIndex = 11;
			this.grpEditor.TabStop = false;
			this.grpEditor.Text = "Editor";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(263, 198);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(42, 23);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(263, 127);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(42, 23);
			this.btnClear.TabIndex = 10;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// FontEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 388);
			this.Controls.Add(this.grpEditor);
			this.Controls.Add(this.grpFont);
			this.Controls.Add(this.grpGridSize);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FontEditorForm";
			this.Text = "Font Editor";
			((System.ComponentModel.ISupportInitialize)(this.numPixelsAcross)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPixelsDown)).EndInit();
			this.grpGridSize.ResumeLayout(false);
			this.grpGridSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpFont.ResumeLayout(false);
			this.grpFont.PerformLayout();
			this.grpEditor.ResumeLayout(false);
			this.grpEditor.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
