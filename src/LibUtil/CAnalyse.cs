/*
 * Declares the CAnalyse class with one parameterless void method, GetTypeNode.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace OPCClient.LibUtil
{
    public class CAnalyse
    {
      

        public void GetTypeNode()
        {   }
    }
}
