/*
 * Holds a name and an integer code that are set once in the constructor and then exposed
 * read-only; the text form joins them, so name "Pump" with code 5 shows as "Pump - 5".
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace OPCClient
{
    public class CBMyItem
    {
        int myCode = 0;
        String myName = null;
        public CBMyItem(String strName, int intCode)
        {
            this.myCode = intCode;
            this.myName = strName;
        }

        public String Name
        {
            get { return myName; }
        }
        public int Code
        {
            get { return myCode; }
        }
	    
	    public override string ToString()
        {
		    return myName+" - "+myCode;
	    }
    }
}
