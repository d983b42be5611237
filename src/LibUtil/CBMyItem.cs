/*
 * Pairs a display name with an integer code. Both are set once in the constructor and are
 * read-only afterwards.
 */
namespace OPCClient.LibUtil
{
    public class CBMyItem
    {
        private int myCode;
        private string myName;

        public CBMyItem(string strName, int intCode)
        {
            myCode = intCode;
            myName = strName;
        }
  
        public  string Name
        {
            get
            {
                return myName;
            }
         }
        public  int Code
        {	
            get
            {
                return myCode;
            }
        }
  
        /// <summary>
        /// The name and code are joined with " - ", so name "A" and code 7 give "A - 7".
        /// </summary>
        public override string ToString()
        {
            return myName + " - " + myCode;
        }
    }
}
