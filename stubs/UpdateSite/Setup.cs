// Stand-in for the distributions on the update site (OPCClientSetup.exe, OPCServerSetup.exe):
// installs nothing, only notes in Setup.log beside itself that it was started. Built into
// stubs/UpdateSite/Product by OPCClient.csproj; not part of the program.
using System;
using System.IO;

class Setup
{
    static void Main()
    {
        string sExe = System.Reflection.Assembly.GetExecutingAssembly().Location;
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(sExe), "Setup.log"), Path.GetFileName(sExe) + " started " + DateTime.Now + Environment.NewLine);
    }
}
