// Stand-in for CommonRules.exe, the post-install program that LaunchZRS starts, and for the other
// programs that are not in this suite and that DorteRo starts from its folder (the starter tools,
// the update program UpgUtility.exe): start.sh lays it out under each of their names. It only
// records the arguments it was started with, one line a start, in <name>.log beside itself, <name>
// being the name it was started as (CommonRules.log, Pa40.log, UpgUtility.log, ...).
using System;
using System.IO;

namespace CommonRules
{
    class Program
    {
        static void Main(string[] args)
        {
            // Started by a Windows-style path, the location may hold backslashes.
            string location = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
            string log = Path.Combine(Path.GetDirectoryName(location), Path.GetFileNameWithoutExtension(location) + ".log");
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine);
        }
    }
}
