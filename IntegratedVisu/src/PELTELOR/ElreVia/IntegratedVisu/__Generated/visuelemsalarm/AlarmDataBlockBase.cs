/*
 * Holds an array of alarm stubs and two counters, and lets callers set and read them. Construction
 * runs Configure, which calls __init to clear the array and zero both counts. __getDeepCopy builds
 * a new instance and then uses __MOVE to copy the three fields, so the copy holds the same array
 * reference. HasAlarms checks only the array against the context's null-object constant and
 * ignores both counts. SwapItems, Finish and SetAlarms have empty bodies here.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class AlarmDataBlockBase
	{

		// -------------------- Construction ------------------------------------------------------
		public AlarmDataBlockBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Configure ignores both flags and only calls __init, so every new instance starts
			// with no alarms and both counts at zero.
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;

			this.Alarms = null;
			this.AlarmCount = 0;
			this.RowCount = 0;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlockBase copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlockBase(GlobalContext);
			// The fresh instance is overwritten field by field, so Alarms ends up as the source's
			// array reference, not a cloned array.
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not an AlarmDataBlockBase.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlockBase source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlockBase)obj;
			this.Alarms = source.Alarms;
			this.AlarmCount = source.AlarmCount;
			this.RowCount = source.RowCount;
		}
		// Implements the Configure method for type "AlarmDataBlockBase".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			// Configure reports false on every call.
			fbOk = false;


			return fbOk;
		}


		// Implements the SwapItems method for type "AlarmDataBlockBase".
		public virtual void SwapItems(int first, int second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		// Implements the GetCountRows method for type "AlarmDataBlockBase".
		public virtual short GetCountRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short Ret = 0;

			 {
				// RowCount is a 32-bit int but the result is a short, so DINT_TO_INT narrows it.
				Ret = __ConversionFunctions.DINT_TO_INT(this.RowCount);
			}
			return Ret;
		}

		// Implements the HasAlarms method for type "AlarmDataBlockBase".
		public virtual bool HasAlarms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool Ret = false;
			 {
				// An array that differs from NullObject counts as having alarms, even if
				// AlarmCount or RowCount is zero.
				Ret =  !( this.Alarms == __globCtx.Visuelembase.Constants2.NullObject ) ;
			}
			return Ret;
		}

		// Implements the SetRowCount method for type "AlarmDataBlockBase".
		public virtual void SetRowCount(int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			 {
				this.RowCount = count;
			}
		}

		// Implements the SetActiveAlarms method for type "AlarmDataBlockBase".
		public virtual bool SetActiveAlarms(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] alarms, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Ret = false;

			 {
				// Only the reference is stored. AlarmCount and RowCount are left as they were, and
				// the method returns false regardless.
				this.Alarms = alarms;

			}

			return Ret;
		}

		// Implements the GetRowCount method for type "AlarmDataBlockBase".
		public virtual int GetRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int Ret = 0;

			 {
				Ret = this.RowCount;
			}
			return Ret;
		}

		// Implements the SetCountRows method for type "AlarmDataBlockBase".
		public virtual bool SetCountRows(short rows, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Ret = false;

			 {
				// The short argument widens into the int field, so GetRowCount returns the same
				// value.
				this.RowCount = rows;
			}
			return Ret;
		}

		// Implements the Finish method for type "AlarmDataBlockBase".
		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		// Implements the SetAlarms method for type "AlarmDataBlockBase".
		public virtual void SetAlarms(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] alarms, int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}


		public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] Alarms;

		/// <summary>
		/// In this class AlarmCount is written only by __init and __MOVE.
		/// </summary>
		public int AlarmCount;
		public int RowCount;

	}
}
