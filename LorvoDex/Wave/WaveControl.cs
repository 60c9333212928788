/*
 * Hosts a user control that only runs its designer-generated initialisation.
 */
using System.Windows.Forms;

namespace LorvoDex.Wave
{
    public partial class WaveControl : UserControl
    {

        public WaveControl()
        {
            InitializeComponent();
        }
    }
}
