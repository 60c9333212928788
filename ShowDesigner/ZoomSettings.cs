/*
 * Lists three zoom commands: zoom in, zoom out and reset.
 */
namespace LorvoDex.Designer
{
    public enum ZoomSettings
    {
        ZOOM_IN,
        ZOOM_OUT,
        RESET_DEFAULT
    }
}
