namespace OPCClient.CommonLib
{
	/// <summary>
	/// Structure for storing OPC Server Information.
	/// </summary>
	public struct TOPCServerInfo
	{
		/// <summary>
		/// One OPC server entry: its ProgID plus description and vendor text.
		/// </summary>
		public string ProgID;
		public string Description;
		public string Vendor;
	};

	public struct FieldRec
	{
		public string FieldName;
		public int    FieldCode;
		public int    FieldType;		
	}

}
