using System;
using System.Windows.Forms;

namespace LorvoDex.Visualisation
{
    public partial class CreateVisualisationForm : Form
    {
        /// <summary>
        /// This MessageDailog allows the user to select what they want to do with this show.
        /// Will they import the Visualisation or create a new one?
        /// </summary>
        public CreateVisualisationForm()
        {
            InitializeComponent();
        }

        private void bnCreateNew_Click(object sender, EventArgs e)
        {
            // Yes means create a new visualisation and No means reuse an existing one. Cancel
            // comes from the cancel button's own DialogResult.
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void bnUseExisting_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
