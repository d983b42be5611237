/*
 * ALGlob holds a list of three coded items and a static lookup that finds an item by its code.
 * UTPropertyConverter uses that lookup to show a coded integer as the item's name.
 */
using System.Windows.Forms;
using System.Collections;

namespace OPCClient
{
    class CUtilsGrid
       
    {
        public CUtilsGrid()
        {

        }
    }
    
    
    public class ALGlob
    {
        public ArrayList ALTYpeConnected;

        /// <summary>
        /// Scans in order and stops at the first item whose Code equals Value, so with duplicate
        /// codes the lowest index wins. It returns 1 with MyIndex set, or 0 with MyIndex at -1, as
        /// it does for an empty list.
        /// </summary>
        public static int FindValueList(ArrayList MyList,int Value,ref int MyIndex)
        {
            int Count = MyList.Count;
            for (int i = 0; i < Count; i++)
            {
                CBMyItem Item = (CBMyItem)MyList[i];
                if (Item.Code == Value)
                {
                    MyIndex = i;
                    return 1;
                }
            }
            MyIndex = -1;
            return 0;
        }
        
        public ALGlob()
        {
            // Codes 1, 2 and 3 are the values FindValueList matches against.
            ALTYpeConnected = new ArrayList();
            ALTYpeConnected.Add(new CBMyItem("Прямое подключение", 1));
            ALTYpeConnected.Add(new CBMyItem("Подключение по модему", 2));
            ALTYpeConnected.Add(new CBMyItem("Подключение через интернет", 3));

        }



       
    }
}
