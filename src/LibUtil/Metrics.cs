/*
 * Collects timing statistics for a batch of file operations: each UpdateMetrics call adds one
 * elapsed duration to the maximum, minimum, total and success or failure counts, and records which
 * file set each extreme.
 */
using System;


namespace OPCClient.LibUtil
{
	/// <summary>
	/// Summary description for Metrics.
	/// </summary>
	public class Metrics
	{
		public Metrics(int FileNbr, bool concur)
		{
			this.FileNbr = FileNbr;
			this.Concurrently = concur;
		}

		public DateTime ReportTime = DateTime.Now;
		public DateTime ReportEndTime;
		public long MaxTime =0;
		/// <summary>
		/// Starts at the largest long, so the first recorded duration always becomes the minimum.
		/// </summary>
		public long MinTime = Int64.MaxValue;
		public string FileMinTime ="";
		public string FileMaxTime = "";
		public long AvgTime = 0;
		public long TotalTime = 0;		
		public int FileNbr = 0;
		public int FailedNbr = 0;
		public int SuccededNbr =0;
		public bool Concurrently;

		public void UpdateMetrics(long start, long end, bool success, string file)
		{
			// If start and end are 100-nanosecond ticks, integer division by 10,000 gives whole
			// milliseconds and drops any remainder: 25,009,999 ticks gives 2500 ms.
			long ms = (end-start)/10000;//10^-4 --> ms

			if (ms > MaxTime)
			{
				MaxTime = ms;
				FileMaxTime = file;
			}
			if (ms < MinTime)
			{
				MinTime = ms;
				FileMinTime = file;
			}
				
			TotalTime += ms;

			if (success)
				this.SuccededNbr ++;
			else
				this.FailedNbr ++;
		}

	}
}
