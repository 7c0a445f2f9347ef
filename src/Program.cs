/*
 * Copies SRC to DST from the command line, prints the outcome, and plays an optional WAV only
 * after success.
 */
using System;
using System.IO;

namespace UberCopy
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            { Console.WriteLine("Usage: UberCopy SRC DST [/y] [WAV]"); return 1; }
            // /y in args[2] moves the WAV path to index 3, otherwise 2.
            int wav = args.Length > 2 && args[2] == "/y" ? 3 : 2;
            string msg = msbFileCopy.FileCopy(args[0], args[1], wav == 3);
            Console.WriteLine(msg == "" ? "Copied" : msg);
            if (msg == "" && args.Length > wav)
            { WavPlayer.WavPlayS(File.OpenRead(args[wav])); }
            return msg == "" ? 0 : 1;
        }
    }
}
