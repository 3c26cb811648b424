namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class AlarmState2 {
		public short Priority;
		public AlarmTextPair Data;
		/// <summary>
		/// The constructor calls Reset, which runs __init, so a new instance always starts with
		/// priority 0 and a fresh text pair.
		/// </summary>
		public AlarmState2(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Priority = 0;
			this.Data = new AlarmTextPair(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmState2 result = new AlarmState2(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmState2 __tmp_fbData = (AlarmState2)obj;
			this.Priority = __tmp_fbData.Priority;
			// Data is deep-copied so a copied alarm state can change its text without touching the
			// source.
			this.Data = (AlarmTextPair)__tmp_fbData.Data.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}

	public class AlarmStateValues {
		public const short Idle = 0;
		public const short Active = 1;
		public const short Latched = 2;
		public AlarmStateValues() {
		}
	}

	public class AlarmList {
		public AlarmListItem[] Items;
		public short SelectedIndex;
		public AlarmList(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// Items starts as the shared sentinel from the context, not as an array of its own, so
			// code must treat that value as "no items" before indexing.
			this.Items = (AlarmListItem[])__ctx.Visuelembase.Constants2.NullObject;
			this.SelectedIndex = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmList result = new AlarmList(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmList __tmp_fbData = (AlarmList)obj;
			// Items is copied by reference, so a copy and its source share the same array;
			// changing an entry in one shows in the other.
			this.Items = __tmp_fbData.Items;
			this.SelectedIndex = __tmp_fbData.SelectedIndex;
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}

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

		public override void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmListItem __tmp_fbData = (AlarmListItem)obj;
			this.Bounds = __tmp_fbData.Bounds;
			this.ClientDataHandle = __tmp_fbData.ClientDataHandle;
			this.ClientData = __tmp_fbData.ClientData;
			// CellElement is deep-copied while ClientData and its handle are shared with the
			// source, so both copies point at the same client data.
			this.CellElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__tmp_fbData.CellElement.__getDeepCopy(GlobalContext);
			this.Width2 = __tmp_fbData.Width2;
			this.IsSelected = __tmp_fbData.IsSelected;
			this.DataType2 = __tmp_fbData.DataType2;
			this.TextAlignment2 = __tmp_fbData.TextAlignment2;
		}

		public void SetValueGeneric(string key, object value) {
			try {
				// Keys match without regard to case, so "Width" and "WIDTH" both set Width2.
				// Unknown keys are ignored without any message.
				string __tmp_key = key.ToLowerInvariant();
				if (__tmp_key.Equals("width")) {
					this.Width2 = Convert.ToInt16(value);
				}
				else if (__tmp_key.Equals("selected")) {
					// Selected needs a real bool; a numeric value such as 1 throws here and is
					// only logged. The short fields accept any value Convert can turn into Int16,
					// but a value past the Int16 range such as 40000 fails the same way.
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

		/// <summary>
		/// Resetting only reruns __init; retain and inCopy are not used, and the method always
		/// returns false.
		/// </summary>
		public override bool ResetState(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		/// <summary>
		/// No client data is released here, and the method always returns false.
		/// </summary>
		public override bool ReleaseClientData(bool inCopy, IGlobalContext GlobalContext) {
			bool __result = false;
			return __result;
		}

		public override void Finish(IGlobalContext GlobalContext) {
		}
	}

	public class AlarmElement3 {
		public bool Acknowledged;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Priority;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable AckInput;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ResetInput;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable SilenceInput;
		public AlarmElement3(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Acknowledged = false;
			this.Priority = null;
			this.AckInput = null;
			this.ResetInput = null;
			this.SilenceInput = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmElement3 result = new AlarmElement3(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmElement3 __tmp_fbData = (AlarmElement3)obj;
			this.Acknowledged = __tmp_fbData.Acknowledged;
			// Priority and the three inputs are references to bound variables and are shared, not
			// duplicated, in a copy; only the Acknowledged flag is independent.
			this.Priority = __tmp_fbData.Priority;
			this.AckInput = __tmp_fbData.AckInput;
			this.ResetInput = __tmp_fbData.ResetInput;
			this.SilenceInput = __tmp_fbData.SilenceInput;
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		public virtual void Update(IGlobalContext GlobalContext) {
		}

		public virtual bool GetAckInput(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			// Each input may be absent; it is compared against the shared sentinel from the
			// context, and when it matches, the method reports false instead of reading the
			// variable.
			if (!(this.AckInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.AckInput.GetValue(GlobalContext);
			}
			return __result;
		}

		public virtual void ClearAckInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			// Acknowledge is a one-shot signal: after the caller has handled it, the bound
			// variable is written back to false so the same press is not seen twice.
			if (!(this.AckInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.AckInput.GetValue(GlobalContext);
				this.AckInput.SetValue(false, GlobalContext);
			}
		}

		public virtual void SetSilenceOutput(bool silence, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			// Unlike acknowledge and reset, silence is written with the caller's value, so it can
			// be set as well as cleared; with no bound variable the call does nothing.
			if (!(this.SilenceInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.SilenceInput.GetValue(GlobalContext);
				this.SilenceInput.SetValue(silence, GlobalContext);
			}
		}

		public virtual bool GetResetInput(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.ResetInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.ResetInput.GetValue(GlobalContext);
			}
			return __result;
		}

		public virtual void ClearResetInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			// Reset input is cleared the same way as the acknowledge input, so a reset request is
			// consumed once per rising value.
			if (!(this.ResetInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.ResetInput.GetValue(GlobalContext);
				this.ResetInput.SetValue(false, GlobalContext);
			}
		}

		public virtual System.Int16 GetPriorityValue(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			System.Int16 __result = 0;
			if (!(this.Priority == __ctx.Visuelembase.Constants2.NullObject)) {
				// Negative priorities clamp to 0, and so does an unset Priority, so 0 also means
				// "no priority source". The value is read as an object and cast to float, then
				// converted by REAL_TO_INT before the clamp.
				__result = Math.Max((short)0, __ConversionFunctions.REAL_TO_INT((float)this.Priority.GetValue(GlobalContext)));
			}
			return __result;
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class DateTimeLayout {
		public System.Int16 Width;
		public System.Int16 Height;
		public System.Int16 Spacing;
		public DateTimeLayout(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public DateTimeLayout() {
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// Default layout is 80 wide, 100 high and 100 spacing.
			this.Width = 80;
			this.Height = 100;
			this.Spacing = 100;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			// The constructor without parameters is used so the defaults are not applied first;
			// every field is then overwritten by __MOVE.
			DateTimeLayout result = new DateTimeLayout();
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			DateTimeLayout __tmp_fbData = (DateTimeLayout)obj;
			this.Width = __tmp_fbData.Width;
			this.Height = __tmp_fbData.Height;
			this.Spacing = __tmp_fbData.Spacing;
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}

	public class DateTimeElement {
		public System.Int16 Mode;
		public DateTimeLayout Layout;
		public DateTimeElement(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Mode = 0;
			this.Layout = new DateTimeLayout(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			DateTimeElement result = new DateTimeElement(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			DateTimeElement __tmp_fbData = (DateTimeElement)obj;
			this.Mode = __tmp_fbData.Mode;
			// Layout is deep-copied so each date/time element owns its layout.
			this.Layout = (DateTimeLayout)__tmp_fbData.Layout.__getDeepCopy(GlobalContext);
		}

		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
