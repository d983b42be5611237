/*
 * A plain data record of three integer codes and a name, with no behaviour.
 */
namespace OPCClient.LibUtil  
{
    public class CFOperation
    {
        public int PCode;
        public int OperCode;
        public int SkobCode;
        public string PName;

        public CFOperation()
        { }

    }
}
