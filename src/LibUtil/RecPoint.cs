/*
 * Internal record of one point as two float coordinates, rx and ry.
 */
namespace OPCClient.LibUtil 
{
    class RecPoint
    {
        public float rx, ry;

        public RecPoint() 
        { }
    }
}
