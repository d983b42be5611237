/*
 * Plain data structs with no behaviour: CTFormula pairs formula text with its numeric result, and
 * CTParamUser groups a user parameter's codes, flags, names, values and date range; the arrays are
 * null in a default value.
 */
using System;
using System.Data.OleDb;


namespace OPCClient.LibUtil
{
	public struct CTFormula
	{
		public string SFormula;
		public double FormulaRes;
	};
	public struct CTParamUser
	{
		public int ParamUserCode;
		public int SeasonCode;
		public int BFind;
		public int BCodeOld;
		public int ParamType;
		public int Win;
		public int Sum;
		public string ParamUserName;
		public string UnitName;
		public double ArhiveValue;
		public double CurValue;
		public double DogValue;
		public double[] VDogValue;
		public DateTime DateBegin; 
		public DateTime DateEnd; 
		public double[] MArhive;
		public bool BFindData;
	};
}
