// Example installer host for LaunchZRS: it does the host's part that Mono's installutil can't
// (installutil passes no TARGETDIR and sets no Context). Usage: InstallHost.exe <TARGETDIR>
using System.Collections;
using System.Configuration.Install;

namespace InstallHost
{
    class Program
    {
        static void Main(string[] args)
        {
            LaunchZRS.LaunchZRS installer = new LaunchZRS.LaunchZRS();
            installer.Context = new InstallContext();
            installer.Context.Parameters["TARGETDIR"] = args[0];

            IDictionary state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);
        }
    }
}
