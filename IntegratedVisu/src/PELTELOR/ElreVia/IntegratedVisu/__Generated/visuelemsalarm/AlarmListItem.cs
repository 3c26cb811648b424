/*
 * Treats one alarm list entry as an AlarmTableColumn that can also be set by string key. The
 * constructor runs the base constructor, then ResetState, which calls __init and through it the
 * base __init. __getDeepCopy fills a new item with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class AlarmListItem : AlarmTableColumn, IGenericSetterProvider {
		public AlarmListItem(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmListItem result = new AlarmListItem(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		/// <summary>
		/// Bounds, ClientDataHandle and ClientData are assigned directly, and CellElement is
		/// replaced by the source's __getDeepCopy result. Width2, IsSelected, DataType2 and
		/// TextAlignment2 are copied by value.
		/// </summary>
		public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmListItem __tmp_fbData = (AlarmListItem)obj;
			this.Bounds = __tmp_fbData.Bounds;
			this.ClientDataHandle = __tmp_fbData.ClientDataHandle;
			this.ClientData = __tmp_fbData.ClientData;
			this.CellElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__tmp_fbData.CellElement.__getDeepCopy(GlobalContext);
			this.Width2 = __tmp_fbData.Width2;
			this.IsSelected = __tmp_fbData.IsSelected;
			this.DataType2 = __tmp_fbData.DataType2;
			this.TextAlignment2 = __tmp_fbData.TextAlignment2;
		}

		/// <summary>
		/// Keys are lower-cased with ToLowerInvariant, so "Width" and "WIDTH" both set Width2, and
		/// unknown keys are ignored. Numeric keys go through Convert.ToInt16, so a double 3.7 gives
		/// 4 and null gives 0, while "selected" needs a boxed bool. A null key, a wrong type or an
		/// out-of-range number such as 40000 throws inside the try. That exception is logged to the
		/// console with its stack trace and leaves the field unchanged.
		/// </summary>
		public void SetValueGeneric(string key, object value) {
			try {
				string __tmp_key = key.ToLowerInvariant();
				if (__tmp_key.Equals("width")) {
					this.Width2 = Convert.ToInt16(value);
				}
				else if (__tmp_key.Equals("selected")) {
					this.IsSelected = (System.Boolean)value;
				}
				else if (__tmp_key.Equals("datatype")) {
					this.DataType2 = Convert.ToInt16(value);
				}
				else if (__tmp_key.Equals("textalignment")) {
					this.TextAlignment2 = Convert.ToInt16(value);
				}
			}
			catch (Exception e) {
				Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				Console.WriteLine(e.StackTrace);
			}
		}

		public override bool ResetState(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		public override bool ReleaseClientData(bool inCopy, IGlobalContext GlobalContext) {
			bool __result = false;
			return __result;
		}

		public override void Finish(IGlobalContext GlobalContext) {
		}
	}
}
