/*
 * Defines four mode numbers, 0 to 3, and DataSourceItem, a node that links to a Parent item and
 * carries arrays of IEC strings for Names and Values plus a Kind. A newly constructed item has a
 * null Parent, null arrays and Kind 0.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	public class DataSourceModes
	{
		public const short Mode0 = 0 /*16#0*/;
		public const short Mode1 = 1 /*16#1*/;
		public const short Mode2 = 2 /*16#2*/;
		public const short Mode3 = 3 /*16#3*/;
		public DataSourceModes()
		{
		}
	}
	public class DataSourceItem
	{
		public DataSourceItem Parent;
		public __Predefined.__IecString[] Names;
		public __Predefined.__IecString[] Values;
		public Int16 Kind;
		public DataSourceItem(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			this.Parent = null;
			this.Names = null;
			this.Values = null;
			this.Kind = 0;
		}
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalFinder = (__GlobalContext)GlobalContext;
			DataSourceItem __vl = new DataSourceItem(GlobalContext);
			__vl.__MOVE(this, GlobalContext);
			return __vl;
		}
		/// <summary>
		/// Copies references only. After __getDeepCopy, the new item shares the same Parent object
		/// and the same Names and Values arrays as the source, so changing an element of either
		/// array is visible through both items.
		/// </summary>
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			DataSourceItem __old = ((DataSourceItem)(obj));
			this.Parent = __old.Parent;
			this.Names = __old.Names;
			this.Values = __old.Values;
			this.Kind = __old.Kind;
		}
		
		/// <summary>
		/// Ignores both flags, resets every field through __init, and returns false in every case.
		/// </summary>
		public virtual Boolean ResetState(Boolean firstFlag, Boolean secondFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			Boolean result = false;
			return result;
		}
	}
}
