/*
 * Holds two sets of Int64 numbering values. TraceLevels rises by one from LevelOff (0) to
 * LevelVerbose (4), so the levels order numerically. TraceCategories numbers four categories from
 * 0 to 3.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr
{
	public class TraceLevels
	{
		public Int64 LevelOff;
		public Int64 LevelError;
		public Int64 LevelWarning;
		public Int64 LevelInfo;
		public Int64 LevelVerbose;
		public TraceLevels(IGlobalContext GlobalContext)
		{
			this.LevelOff = 0;
			this.LevelError = 1;
			this.LevelWarning = 2;
			this.LevelInfo = 3;
			this.LevelVerbose = 4;
		}
		/// <summary>
		/// Only casts the context; the values set by the constructor stay as they are.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
		}
	}
	public class TraceCategories
	{
		public Int64 Category0;
		public Int64 Category1;
		public Int64 Category2;
		public Int64 Category3;
		public TraceCategories(IGlobalContext GlobalContext)
		{
			this.Category0 = 0;
			this.Category1 = 1;
			this.Category2 = 2;
			this.Category3 = 3;
		}
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
		}
	}
}
