/*
 * Qfv stores the rows of an alarm table: a reference to an array of alarm objects in qfw and the
 * number of usable rows in ivq. SetActiveAlarms and SetCountRows set these two independently.
 * __init clears them to null and 0, and the constructor reaches it through arm. Nothing ties ivq
 * to the array length, so the code that sets them must keep them consistent.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	
	
	/// <summary>
	/// The AlarmDataBlock holds the data for visualizing the AlarmTable. An AlarmTable can take only one AlarmDataBlock.
	/// </summary>
	public class Qfv
	{
		
		/// <summary>
		/// Array of filled Alarm metaobjects.
		/// </summary>
		public _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] qfw;
		
		/// <summary>
		/// The count of available rows.
		/// </summary>
		public short ivq;
		
		public Qfv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			// The call is virtual, so in a subclass such as Qfu the overriding arm and __init
			// already run here, before the subclass constructor body.
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.qfw = null;
			this.ivq = ((short)(0));
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfv i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfv(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfv tmp = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Qfv)(obj));
			// Only the array reference is copied, so a deep copy and its source share qfw;
			// changing an entry through one shows through the other.
			this.qfw = tmp.qfw;
			this.ivq = tmp.ivq;
		}
		
		public virtual bool arm(bool cqm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			return;
		}
		
		public virtual bool SetCountRows(short wn, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			bool ret = false;
			// Stores wn without checking it against qfw; the result is false in every case.
			this.ivq = wn;
			return ret;
		}
		
		public virtual short GetCountRows(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			short ret = 0;
			ret = this.ivq;
			return ret;
		}
		
		public virtual bool SetActiveAlarms(_3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] qfx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			bool ret = false;
			// Keeps the caller's array itself, not a copy, so later changes the caller makes to
			// its entries show up here.
			this.qfw = qfx;
			return ret;
		}
		
		public virtual bool HasAlarms(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)         {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
			bool ret = false;
			// Compares the array reference with f.Visuelembase.E.yd, not the array's contents.
			ret = (this.qfw != f.Visuelembase.E.yd);
			return ret;
		}
	}
}
