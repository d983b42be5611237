/*
 * Holds month, day and hour archives as arrays of dates and Q values, with month and day also
 * carrying V.
 */
using System;

namespace OPCClient
{
    internal struct TLuchMonthDayArchKompakt201
    {
        public DateTime[] date;
        public double[] Q;
        public double[] V;
    }

    internal struct TLuchHourArchKompakt201
    {
        public DateTime[] date;
        public double[] Q;
    }

    internal struct TLuchArchKompakt201
    {
        public TLuchMonthDayArchKompakt201 month;
        public TLuchMonthDayArchKompakt201 day;
        public TLuchHourArchKompakt201 hour;
    }
}
