using LorvoDex.Generic;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// Makes the show library's classes for code that only knows the generic interfaces (a clip
    /// asks Factory.classFactory for its transition). Programs set Factory.classFactory to an
    /// instance at start-up.
    /// </summary>
    public class ClassFactory : IClassFactory
    {
        public ITransition CreateTransition()
        {
            return new Transition();
        }
    }
}
