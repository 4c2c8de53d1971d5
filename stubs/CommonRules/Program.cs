// Stand-in for CommonRules.exe, the post-install program that LaunchZRS starts and that is not in
// this suite: it only records the arguments it was started with, one line a start, in
// CommonRules.log beside itself.
using System;
using System.IO;

namespace CommonRules
{
    class Program
    {
        static void Main(string[] args)
        {
            // Started by a Windows-style path, the location may hold backslashes.
            string here = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            string log = Path.Combine(here, "CommonRules.log");
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine);
        }
    }
}
