/*
 * Shows a colour effect for editing in a fixed dialog. The caller passes the effect in, shows the
 * form and reads the result back with GetEffect, while Cancel closes the dialog with
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// Dialog around a ColourEffectControl: edits the effect it is given with a live preview and
    /// hands the edited effect back through GetEffect after OK.
    /// </summary>
    public class ColourEffectForm : Form
    {
        private ColourEffectControl colourEffectControl;
        private Button btnOK;
        private Button btnCancel;

        public ColourEffectForm(IColourEffect effect)
        {
            InitializeComponent();
            this.colourEffectControl.Effect = effect;
        }

        public IColourEffect GetEffect()
        {
            return this.colourEffectControl.GetEffect();
        }

        private void InitializeComponent()
        {
            this.colourEffectControl = new ColourEffectControl();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // colourEffectControl
            // 
            this.colourEffectControl.Location = new System.Drawing.Point(4, 4);
            this.colourEffectControl.Name = "colourEffectControl";
            this.colourEffectControl.Size = new System.Drawing.Size(560, 190);
            this.colourEffectControl.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(408, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(489, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // ColourEffectForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 232);
            this.Controls.Add(this.colourEffectControl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColourEffectForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Colour Effect";
            this.ResumeLayout(false);
        }
    }
}
