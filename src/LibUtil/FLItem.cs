/*
 * A WinForms Label that also carries the integers Skob, Oper, Index and RowIndex.
 */
using System;
using System.Windows.Forms;

namespace OPCClient.LibUtil
{
    public class FLItem : Label
    {    
        public int Skob, Oper, Index, RowIndex;

        public FLItem()
        {
        }
    }
}
