using System;

namespace UberCopy
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            { Console.WriteLine("Usage: UberCopy SRC DST [/y]"); return 1; }
            string msg = msbFileCopy.FileCopy(args[0], args[1], args.Length > 2 && args[2] == "/y");
            Console.WriteLine(msg == "" ? "Copied" : msg);
            return msg == "" ? 0 : 1;
        }
    }
}
