/*
 * Holds eight integer position values, all zero by default; the class has no behaviour.
 */
namespace OPCClient
{
    public class RecDescr
    {
        public int PRepX = 0;
        public int PRepY = 0;
        public int PAnalysX = 0;
        public int PAnalysY = 0;
        public int PRepXM = 0;
        public int PRepYM = 0;
        public int PAnalysXM = 0;
        public int PAnalysYM = 0;
    }
}
