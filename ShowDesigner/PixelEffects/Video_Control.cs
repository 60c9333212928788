/*
 * Edits a Video effect's file name. The constructor fills the text box, each later edit is written
 * to the effect and announced through OnValuesChanged, and Save copies the text once more. The
 * text box's button opens a file dialog whose choice takes the same path.
 */
using System;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class Video_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        private Video effect;
        /// <summary>
        /// Starts true, so with the parameterless constructor it never clears and the text handler
        /// never touches the unset effect.
        /// </summary>
        private bool isLoading = true;

        public event EventHandler<EventArgs> OnValuesChanged;

        public Video_Control()
        {
            InitializeComponent();
            lbInfo.Text = "";
        }

        public Video_Control(Video effect)
        {
            InitializeComponent();
            isLoading = true;
            // Clears the layout's placeholder text.
            lbInfo.Text = "";
            this.effect = effect;
            tbText.Text = effect.ImageFileName;
            isLoading = false;
        }

        public bool Save()
        {
            effect.ImageFileName = tbText.Text;
            return true;
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = tbText.Text;
            dialog.Filter = "Video Files|*.mp4;*.mov|All Files|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Assigning the text raises tbText_TextChanged, which stores the path and notifies
                // listeners; a cancelled dialog changes nothing.
                tbText.Text = dialog.FileName;
            }
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                effect.ImageFileName = tbText.Text;
                if (OnValuesChanged != null)
                {
                    OnValuesChanged(this, null);
                }
            }
        }
    }
}
