/*
 * Declares a callback type whose handlers receive a single file name string.
 */
using System.Windows.Forms;

namespace LorvoDex.ShowBuilderClient
{
    public delegate void OpenShowHandler(string filename);
}
