/*
 * Declares the CUtils class with only a parameterless constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace OPCClient.LibUtil
{
    public class CUtils
    {
        public CUtils()
        {
        }
    }
}
