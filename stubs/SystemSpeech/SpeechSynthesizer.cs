// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (speech goes to the audio device, which
// Mono has no speech engine for): a plain synthesizer that speaks nothing.
namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        public void SetOutputToDefaultAudioDevice()
        {
        }

        public void SpeakAsync(string textToSpeak)
        {
        }

        public void Dispose()
        {
        }
    }
}
