/*
 * Holds an array of alarm list items and a selected index. Construction goes through Reset into
 * __init, which sets Items to the context's NullObject cast to an item array and sets
 * SelectedIndex to 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class AlarmList {
		public AlarmListItem[] Items;
		public short SelectedIndex;
		public AlarmList(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Items = (AlarmListItem[])__ctx.Visuelembase.Constants2.NullObject;
			this.SelectedIndex = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmList result = new AlarmList(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		/// <summary>
		/// Copies the array reference, so a copy made by __getDeepCopy shares the same Items array
		/// and its elements with the source.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmList __tmp_fbData = (AlarmList)obj;
			this.Items = __tmp_fbData.Items;
			this.SelectedIndex = __tmp_fbData.SelectedIndex;
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
