// Stand-in for DevComponents DevComponents.DotNetBar.Controls.CheckBoxX (UI library not served by any registry): a CheckBox that also acts as a radio button (CheckBoxStyle RadioButton: checking it unchecks its radio siblings).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Maps CheckBoxPosition onto CheckAlign and TextAlign, strips markup from Text, and reports
    /// CheckValue as "Y" or "N". In RadioButton style AutoCheck is off, so a click can only check
    /// the box, and checking it unchecks every radio-style CheckBoxX sibling before
    /// CheckValueChanged fires.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle = eCheckBoxStyle.CheckBox;

        public StyleSettings BackgroundStyle { get; } = new StyleSettings();
        private eCheckBoxPosition checkBoxPosition = eCheckBoxPosition.Left;

        // Above or below the text the check sign needs the designer's size, not the side-by-side auto size.
        public eCheckBoxPosition CheckBoxPosition
        {
            get { return checkBoxPosition; }
            set
            {
                checkBoxPosition = value;
                switch (value)
                {
                    case eCheckBoxPosition.Right: CheckAlign = ContentAlignment.MiddleRight; TextAlign = ContentAlignment.MiddleRight; break;
                    case eCheckBoxPosition.Top: CheckAlign = ContentAlignment.TopCenter; TextAlign = ContentAlignment.BottomCenter; AutoSize = false; break;
                    case eCheckBoxPosition.Bottom: CheckAlign = ContentAlignment.BottomCenter; TextAlign = ContentAlignment.TopCenter; AutoSize = false; break;
                    default: CheckAlign = ContentAlignment.MiddleLeft; TextAlign = ContentAlignment.MiddleLeft; break;
                }
            }
        }
        public Size CheckSignSize { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public event EventHandler CheckValueChanged;

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
            }
        }

        public object CheckValue
        {
            get { return Checked ? "Y" : "N"; }
            set { Checked = value is bool ? (bool)value : value != null && (value.ToString() == "Y" || value.ToString() == "1"); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.ToPlainText(value); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && !Checked)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    CheckBoxX other = sibling as CheckBoxX;
                    if (other != null && other != this && other.checkBoxStyle == eCheckBoxStyle.RadioButton)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
            EventHandler handler = CheckValueChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
