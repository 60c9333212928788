// Stand-in for DevComponents DevComponents.DotNetBar.TextBoxItem (UI library not served by any registry): a text entry item of a bar; shows its text and drops down a text box to edit it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TextBoxItem : BaseItem
    {
        private readonly ToolStripTextBox textBox = new ToolStripTextBox();

        public TextBoxItem()
        {
            DropDownItems.Add(textBox);
            textBox.TextChanged += delegate { if (base.Text != textBox.Text) base.Text = textBox.Text; };
        }

        public Color WatermarkColor { get; set; }

        public TextBox TextBox
        {
            get { return textBox.TextBox; }
        }
        public string WatermarkText { get; set; }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (textBox.Text != value)
                    textBox.Text = value;
            }
        }
    }
}
