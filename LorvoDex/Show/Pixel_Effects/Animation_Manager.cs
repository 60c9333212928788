/*
 * Declares Animation_Manager as a public class that has no members.
 */
namespace LorvoDex.Show.Pixel_Effects
{
    public class Animation_Manager
    {
    }
}
