/*
 * Collects RecPoint objects in insertion order in an untyped ArrayList through AddPoint.
 */
using System.Collections;

namespace OPCClient.LibUtil 
{
    class RecPoly
    {
        public int NPoint;
        public ArrayList MPoint;

        public RecPoly()
        {
            MPoint = new ArrayList();
        }

        public void AddPoint(RecPoint pPoint)
        {
            MPoint.Add(pPoint);
        }
    }
}
