/*
 * MyRecPoint holds a timestamp and two doubles. RecPlot collects such points under a label in an
 * untyped ArrayList.
 */
using System;

namespace OPCClient.LibUtil
{
    public class MyRecPoint
    {
        public DateTime MyDate;
        public double fx;
        public double fy;
        public MyRecPoint()
        { }
    }



    public class RecPlot 
    {
        public System.Collections.ArrayList RecPoint;
        public string Label;

        public RecPlot()
        {
            RecPoint = new System.Collections.ArrayList();
        }


        /// <summary>
        /// Only MyDate and fy are filled, so fx stays 0. Readers get the items back as object and
        /// must cast them to MyRecPoint.
        /// </summary>
        public void AddPoint(DateTime DX, double pY)
        {
            MyRecPoint pPoint = new MyRecPoint();
            pPoint.MyDate = DX;
            pPoint.fy = pY;
            RecPoint.Add(pPoint);
        }
    }
     
}
