/*
 * An internal class holding one private SystemMode integer and an empty constructor.
 */
namespace OPCClient.LibUtil
{
    class CalcProc
    {
        private int SystemMode;

        public CalcProc()
        { }
    }
}
