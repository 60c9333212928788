/*
 * Supplies a modal property-grid editor for MultiColourBlender values. It opens a ColourEffectForm
 * on the current value and returns the form's effect when the dialog ends with OK, otherwise the
 * value passed in. Also defines a small text-entry form whose OK button closes it with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;

using System.Drawing.Design;
using System.Windows.Forms;
using LorvoDex.Show;
using System.Windows.Forms.Design;

namespace LorvoDex.Pixel2D {
    class MultiColourBlendEditor :UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        // Displays the UI for value selection. 
        public override object EditValue(ITypeDescriptorContext context,
           IServiceProvider provider, object value) {

            // Create an instance of the UI editor form.

            IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Any other value type, or a missing editor service, skips the dialog and returns
            // value unchanged.
            MultiColourBlender mcValue = value as MultiColourBlender;
            if (editorService != null && mcValue != null) {
                // The using block disposes the form once the dialog has closed and its effect has
                // been read.
                using (ColourEffectForm MyUI = new ColourEffectForm(mcValue)) {
                    if (editorService.ShowDialog(MyUI) == DialogResult.OK) {
                        return (MultiColourBlender)MyUI.GetEffect();
                    }
                }
            }
            // If OK was not pressed (user canceled), return the original value.
            return value;
        }
    }

 

    class TextValueForm : Form {
  
       
        private TextBox textbox;
        private Button okButton;
        public TextValueForm() {
            this.textbox = new TextBox();
            this.Controls.Add(textbox);
            this.okButton = new Button();
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            // Setting the button's DialogResult closes a modally shown form with OK when it is
            // clicked, without needing a click handler.
            okButton.DialogResult = DialogResult.OK;
            this.Controls.Add(okButton);
        }

        public string Value {
            get { return textbox.Text; }
            set { textbox.Text = value; }
        }
    } 
}
