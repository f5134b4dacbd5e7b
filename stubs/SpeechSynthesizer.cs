// Stand-in for System.Speech (not in Mono): the voice output of the RTK screen.
// Speak writes the phrase to standard output as one line marked as spoken.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer : IDisposable
    {
        public int Rate { get; set; }

        public void Speak(string textToSpeak)
        {
            Console.WriteLine("[spoken] " + textToSpeak);
        }

        public void Dispose()
        {
        }
    }
}
