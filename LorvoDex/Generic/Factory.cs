/*
 * Holds one shared IClassFactory in a static field, null until assigned.
 */
namespace LorvoDex.Generic
{
    public class Factory
    {
        public static IClassFactory classFactory = null;
    }
}
