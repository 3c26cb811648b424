// Stand-in for the servo setup tool GM.exe (an outside program, not rebuilt): it records how it was
// started, one line of its arguments appended to GM.started.txt beside it, and ends.
using System;
using System.IO;

namespace GM
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string stLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GM.started.txt");
            File.AppendAllText(stLog, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
