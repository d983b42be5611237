/*
 * A plain data record holding a parameter name and code plus value, date and byte arrays; none of
 * the arrays are allocated here.
 */
using System;

namespace OPCClient.LibUtil
{
	internal struct LuchParam
	{
		public string ParamName;
		public object ParamCode;
		public double[] MValue;
		public double[] CrData;
		public double[] ltgData;
		public byte[] CrushType;
		public DateTime[] DValue; 
	}
}
