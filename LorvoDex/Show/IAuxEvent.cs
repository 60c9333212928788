/*
 * Declares an event that callers start with PlayEvent and stop with StopEvent.
 */
namespace LorvoDex.Show
{
    public interface IAuxEvent
    {
        void PlayEvent();
        void StopEvent();
    }
}
