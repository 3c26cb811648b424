/*
 * Two small holders of Int64 values. EventLog keeps a last event time and a last event record,
 * both zero after construction. EventFlags holds single-bit values that can be combined with
 * bitwise OR.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog
{
	public class EventLog
	{
		public Int64 LastEventTime;
		public Int64 LastEventRecord;
		public EventLog(IGlobalContext GlobalContext)
		{
			this.LastEventTime = 0;
			this.LastEventRecord = 0;
		}
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
		}
	}
	public class EventFlags
	{
		public Int64 FlagNone;
		public Int64 FlagA;
		public Int64 FlagB;
		public Int64 FlagC;
		public Int64 FlagD;
		public Int64 FlagE;
		public Int64 FlagF;
		public Int64 FlagAll;
		public EventFlags(IGlobalContext GlobalContext)
		{
			this.FlagNone = 0;
			this.FlagA = 1;
			this.FlagB = 2;
			this.FlagC = 4;
			this.FlagD = 8;
			this.FlagE = 16;
			// 65536 is 2^16, so FlagF sits at bit 16, while FlagA to FlagE use bits 0 to 4; for
			// example, FlagA | FlagC gives 5.
			this.FlagF = 65536;
			this.FlagAll = 0xFFFFFFFFL;
		}
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
		}
	}
}
