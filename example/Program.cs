// Stands in for the setup (Windows Installer): gives the installer TARGETDIR, then calls Install and Commit.
using System.Collections;
using System.Configuration.Install;
using SetupHelperLibrary;

class Program
{
    static void Main(string[] args)
    {
        using (Installer1 installer = new Installer1())
        {
            installer.Context = new InstallContext();
            installer.Context.Parameters["TARGETDIR"] = args[0];
            Hashtable savedState = new Hashtable();
            installer.Install(savedState);
            installer.Commit(savedState);
        }
    }
}
