/*
 * Stores nine int values behind accessor methods named for year, month, day, hour, minute, second
 * and milliseconds, plus setters alone for day of week and year day, each reading or writing one
 * bp field. The context constructor calls arm, which calls __init to zero all nine fields.
 * __getDeepCopy builds a blank instance with the parameterless constructor, then __MOVE copies
 * every field across, so the copy holds its own values.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc
{
#pragma warning disable 1591
	
	public class Gib : ISysTimeDate3
	{
		public int bpb;
		public int bpc;
		public int bpd;
		public int bpe;
		public int bpf;
		public int bpg;
		public int bph;
		public int bpk;
		public int bpl;
		
		public Gib(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Skips arm and leaves every field at the C# default of zero, the same values __init sets;
		/// __getDeepCopy depends on this before __MOVE overwrites them.
		/// </summary>
		public Gib()
		{
		}
		
		public virtual void  __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			bpb = ((int)(0));
			bpc = ((int)(0));
			bpd = ((int)(0));
			bpe = ((int)(0));
			bpf = ((int)(0));
			bpg = ((int)(0));
			bph = ((int)(0));
			bpk = ((int)(0));
			bpl = ((int)(0));
		}
		
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			Gib copy = new Gib();
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void  __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not a Gib, and reading a field of
			// source throws NullReferenceException when obj is null.
			Gib source=(Gib)obj;
			bpb = source.bpb;
			bpc = source.bpc;
			bpd = source.bpd;
			bpe = source.bpe;
			bpf = source.bpf;
			bpg = source.bpg;
			bph = source.bph;
			bpk = source.bpk;
			bpl = source.bpl;
		}
		
		/// <summary>
		/// Both flags are ignored: arm only resets the fields through __init and returns false.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			System.Boolean result = false;
			return result;
		}
		
		public void  Set_wyear(int wyear)
		{
			bpb = wyear;
		}
		
		public int Get_wyear()
		{
			return bpb;
		}
		
		public void  Set_wmonth(int wmonth)
		{
			bpc = wmonth;
		}
		
		public int Get_wmonth()
		{
			return bpc;
		}
		
		public void  Set_wday(int wday)
		{
			bpd = wday;
		}
		
		public int Get_wday()
		{
			return bpd;
		}
		
		public void  Set_whour(int whour)
		{
			bpe = whour;
		}
		
		public int Get_whour()
		{
			return bpe;
		}
		
		public void  Set_wminute(int wminute)
		{
			bpf = wminute;
		}
		
		public int Get_wminute()
		{
			return bpf;
		}
		
		public void  Set_wsecond(int wsecond)
		{
			bpg = wsecond;
		}
		
		public int Get_wsecond()
		{
			return bpg;
		}
		
		public void  Set_wmilliseconds(int wmilliseconds)
		{
			bph = wmilliseconds;
		}
		
		public int Get_wmilliseconds()
		{
			return bph;
		}
		
		/// <summary>
		/// bpk and bpl have setters but no getters in this class, so outside code reads them only
		/// through the public fields.
		/// </summary>
		public void  Set_wdayofweek(int wdayofweek)
		{
			bpk = wdayofweek;
		}
		
		public void  Set_wyday(int wyday)
		{
			bpl = wyday;
		}
	}

#pragma warning restore 1591
}
