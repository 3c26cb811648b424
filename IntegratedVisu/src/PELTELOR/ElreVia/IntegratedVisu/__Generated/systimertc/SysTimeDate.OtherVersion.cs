/*
 * Holds a calendar date and time as nine integer fields, zeroed by __init, which the
 * context-taking constructor reaches through fb_init. __getDeepCopy builds a blank instance and
 * fills it through __MOVE, which copies every field from another SysTimeDate. The Set_ and Get_
 * methods give interface access to single fields; day of week and year day have setters only.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc {
	#region struct SysTimeDate

	/// <summary>Structure type *</summary>
	public class SysTimeDate : ISysTimeDate3, ISysTimeDate2, ISysTimeDate {
		public int wYear;
		public int wMonth;
		public int wDay;
		public int wHour;
		public int wMinute;
		public int wSecond;
		public int wMilliseconds;
		public int wDayOfWeek;
		public int wYday;

		public SysTimeDate(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			// Runs fb_init with both flags false so every field starts at zero; its return value
			// is discarded.
			fb_init(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves every field at the int default of zero without needing a context; __getDeepCopy
		/// relies on this.
		/// </summary>
		public SysTimeDate() {
		}
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			wYear = 0;
			wMonth = 0;
			wDay = 0;
			wHour = 0;
			wMinute = 0;
			wSecond = 0;
			wMilliseconds = 0;
			wDayOfWeek = 0;
			wYday = 0;
			
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			// Skips initialization because __MOVE overwrites all nine fields straight away.
			SysTimeDate b = new SysTimeDate();
			b.__MOVE(this,GlobalContext);
			return b;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			// A non-SysTimeDate argument throws InvalidCastException here; a null one fails at the
			// first field read.
			SysTimeDate o = (SysTimeDate)obj;
			this.wYear = o.wYear;
			this.wMonth = o.wMonth;
			this.wDay = o.wDay;
			this.wHour = o.wHour;
			this.wMinute = o.wMinute;
			this.wSecond = o.wSecond;
			this.wMilliseconds = o.wMilliseconds;
			this.wDayOfWeek = o.wDayOfWeek;
			this.wYday = o.wYday;
		}
		/// <summary>
		/// Both flags are ignored and the result is always false.
		/// </summary>
		public virtual bool fb_init(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);

			bool fb_init = false;
			return fb_init;
		}
		#region ISysTimeDate2 Members

		public void Set_wyear(int wyear) {
			this.wYear = wyear;
		}

		public int Get_wyear() {
			return this.wYear;
		}

		public void Set_wmonth(int wmonth) {
			this.wMonth = wmonth;
		}

		public int Get_wmonth() {
			return this.wMonth;
		}

		public void Set_wday(int wday) {
			this.wDay = wday;
		}

		public int Get_wday() {
			return this.wDay;
		}

		public void Set_whour(int whour) {
	    this.wHour = whour;
	  }
	
	  public int Get_whour() {
	    return this.wHour;
	  }
	
		public void Set_wminute(int wminute)
		{
	    this.wMinute = wminute;
		}
	
		public int Get_wminute() {
	    return this.wMinute;
	  }
	
		public void Set_wsecond(int wsecond) {
	    this.wSecond = wsecond;
		}

		public int Get_wsecond() {
			return this.wSecond;
		}

		public void Set_wmilliseconds(int wmilliseconds) {
			this.wMilliseconds = wmilliseconds;
		}

		public int Get_wmilliseconds() {
			return this.wMilliseconds;
		}

		public void Set_wdayofweek(int wdayofweek) {
			this.wDayOfWeek = wdayofweek;
		}

		public void Set_wyday(int wyday) {
			this.wYday = wyday;
		}
		#endregion
	}
	#endregion
}
