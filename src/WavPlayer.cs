using System.IO;
using System.Media;

namespace UberCopy
{
    internal class WavPlayer
    {
        public static void WavPlay(Stream fn)
        {
            SoundPlayer SP = new SoundPlayer(fn);
            // Returns at once; the clip plays in the background.
            SP.Play();
        }

        public static void WavPlayS(Stream fn)
        {
            SoundPlayer SP = new SoundPlayer(fn);
            // Blocks the caller until the clip finishes.
            SP.PlaySync();
        }
    }
}
