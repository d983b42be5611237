/*
 * Two plain data structs: RecElem holds begin and end year and month combo boxes, and this
 * LuchParam, a different type from the LibUtil one of the same name, adds display, OPC name,
 * integer value and byte code fields.
 */
using System;
using System.Windows.Forms;


	
namespace OPCClient
{
	public struct RecElem
	{
		public ComboBox CBYearEnd;
		public ComboBox CBMonthEnd;			
		public ComboBox CBYearBegin;
		public ComboBox CBMonthBegin;
	}

	internal struct LuchParam
	{
		public string ParamName;
		public string ParamOPCName;
		public string ParamDisplay;
		public object ParamCode;
		public System.Double[] MValue;
		public System.Double[] CrData;
		public System.Double[] ltgData;
		public int[] MValueInt;
		public byte[] CrushType;
		public System.DateTime[] DValue;
		public byte ParamCodeLuch;
		public byte TemperLink;
		public byte SystCode;
		public int iCol;
	}

}
