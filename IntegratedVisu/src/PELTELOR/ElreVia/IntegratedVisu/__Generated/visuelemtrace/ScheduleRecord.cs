/*
 * Keeps three text fields, a start-time view, an end-time editor and an ITraceData reference.
 * __init, run by the constructor through Initialize, gives each text field a new __IecString and
 * nulls the other three references. __getDeepCopy creates a record and fills it with __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class ScheduleRecord 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Title;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Label;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Hint;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.IDateTimeView StartTime;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeEditor EndTime;
		public ITraceData Schedule;
	
		public ScheduleRecord(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Title = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Hint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			StartTime = null;
			EndTime = null;
			Schedule = null;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			ScheduleRecord __result = new ScheduleRecord(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ScheduleRecord other = (ScheduleRecord)obj;
			// These calls work on the strings this record already owns instead of replacing them,
			// so they rely on __init having created Title, Label and Hint.
			this.Title.__MOVE(other.Title);
			this.Label.__MOVE(other.Label);
			this.Hint.__MOVE(other.Hint);
			// StartTime, EndTime and Schedule are assigned by reference, so the copy shares the
			// same view, editor and trace data objects.
			this.StartTime = other.StartTime;
			this.EndTime = other.EndTime;
			this.Schedule = other.Schedule;
		}
	
	
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
		public virtual void Tick(IGlobalContext GlobalContext)
		{
		}
	
	}
	
}
