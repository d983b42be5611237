// Stands in for the COM interop of the OPCDAHDA configuration server (namespace Interop.OPCDAHDA):
// its IUTConfigServer interface with the members the program calls. The server class itself
// comes with the OPC server stand-ins.
namespace Interop.OPCDAHDA
{
    public interface IUTConfigServer
    {
        // Opens the server's dialogs for adding, editing and deleting a meter.
        void fAddPribor(out int pErrors);
        void fEditPribor(string PriborName);
        void fDelPribor(string PriborName);
        void ServerHandle();
        void FTerminateThread();
        void FHideIconTrey();
        void GetVer(out string Version);
    }
}
