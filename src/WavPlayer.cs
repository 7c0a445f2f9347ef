/*
 * Plays WAV audio from a stream through SoundPlayer, either returning immediately (WavPlay) or
 * blocking until playback finishes (WavPlayS).
 */
using System.IO;
using System.Media;

namespace UberCopy
{
    internal class WavPlayer
    {
        public static void WavPlay(Stream stream)
        {
            SoundPlayer SP = new SoundPlayer(stream);
            SP.Play();
        }

        public static void WavPlayS(Stream stream)
        {
            SoundPlayer SP = new SoundPlayer(stream);
            SP.PlaySync();
        }
    }
}
