/*
 * A value-type message record whose Open and Close set Active to 1 or 0. Called on a copy, they
 * leave the original unchanged.
 */
namespace OPCClient.LibUtil 
{
    public struct ResMessage
    {
        public int MessType;
        public int InfoType;
        public int Active;
        public string SMess;
        public string UserClose;
        public int ErrCode;

        public void Open()
        {
            Active = 1;
        }

        public void Close()
        {
            Active = 0;
        }
    }
}
