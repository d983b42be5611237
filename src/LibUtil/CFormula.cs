/*
 * Pairs a result name with an array of CFOperation records.
 */
namespace OPCClient.LibUtil 
{
    public class CFormula
    {
        public string ResName;
        public CFOperation[] MOperation;

        public CFormula()
        { }
    }
}
