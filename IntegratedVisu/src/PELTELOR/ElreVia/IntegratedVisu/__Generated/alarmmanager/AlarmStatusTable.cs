/*
 * Keeps a fixed table of two alarm status entries and hands out copies of them by index.
 * Construction runs Reset, which calls __init to allocate a fresh two-slot Entries array with
 * LowIndex 0 and HighIndex 1, then writes each entry's Status, Level and Priority. FindState reads
 * within those bounds, and __getDeepCopy and __MOVE copy a whole table. The remaining interface
 * members return fixed answers or do nothing.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	
	//Alarmmanager internals
	public class AlarmStatusTable : PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmStateBase
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] Entries;
		public short LowIndex;
		public short HighIndex;
		public AlarmStatusTable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			Reset(false,false, GlobalContext);
		}
		/// <summary>Initialize</summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			int[] __ARRAY_INIT_SIZES = {2};
			// Reset runs this each time, so every Reset replaces Entries with a new array. A
			// reference kept to the old array or its entries no longer sees the table.
			this.Entries = __Predefined.__ArrayCopy.__CREATE_56(__ARRAY_INIT_SIZES, GlobalContext);
			this.Entries[0]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			this.Entries[1]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			LowIndex=0;
			
			HighIndex=1;
			
		}
		/// <summary>Assign</summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global=(__GlobalContext) GlobalContext;//to convert IGlobalContext inside
			AlarmStatusTable __Res=new AlarmStatusTable(GlobalContext);
			// __Res has already been reset by its constructor; __MOVE then copies this table's
			// entries and bounds over it.
			__Res.__MOVE(this, GlobalContext);
			return __Res;
		}
		public virtual void __MOVE(object __item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			AlarmStatusTable source=(AlarmStatusTable) __item;
			__Predefined.__ArrayCopy.__MOVE(source.Entries, this.Entries, GlobalContext);//-- Source
			this.LowIndex=source.LowIndex;
			this.HighIndex=source.HighIndex;
		}
		/// <summary>
		/// Both flags are ignored and the result is always false. Entry 0 ends with Status 6, Level
		/// 1 and Priority 4; entry 1 ends with Status 12, Level 6 and Priority 4.
		/// </summary>
		public virtual bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset=false;
			Entries[LowIndex].Status=(short)6;
			Entries[LowIndex].Level=(short)1;
			Entries[LowIndex].Priority=(short)4;
			Entries[HighIndex].Status=(short)12;
			Entries[HighIndex].Level=(short)6;
			Entries[HighIndex].Priority=(short)4;
			
			return Reset;
		}                                     
		public virtual void ResetTimestamp(long timestamp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}                         
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry FindState(sbyte stateIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry FindState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry(GlobalContext);
			// The bounds are inclusive, and Entries is indexed by stateIndex itself, which lines
			// up because LowIndex is 0. For example, stateIndex 1 returns the copy made by
			// Entries[1].__getDeepCopy, while 2 or -1 returns the new default entry made above.
			if ((((LowIndex) <= (stateIndex)) && ((stateIndex) <= (HighIndex))))
			{
				FindState=(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry) Entries[stateIndex].__getDeepCopy(GlobalContext); 
			}
			return FindState;
		}
		/// <summary>
		/// These members give fixed answers: HasValue and IsDirty always return true, IsSet returns
		/// false and GetKind returns 2.
		/// </summary>
		public virtual bool HasValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool HasValue=false;
			HasValue= true;
			
			return HasValue; 
			
		}
		public virtual sbyte GetKind(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			sbyte GetKind=0;
			GetKind= (sbyte) 2;
			
			return GetKind; 
			
		}
		public virtual void Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
		}
		public virtual bool IsDirty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool IsDirty=false;
			IsDirty= true;
			
			return IsDirty; 
			
		}
		public virtual bool IsSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			bool IsSet=false;
			IsSet= false;
			
			return IsSet;
		}
		
	}
}
