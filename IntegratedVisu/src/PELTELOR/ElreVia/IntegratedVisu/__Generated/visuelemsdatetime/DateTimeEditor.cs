/*
 * Holds the state of a date and time editor: selection indexes, year and month, open, dirty,
 * read-only, enabled and visible flags, caption and format strings, a SystemTimeDateValues, a
 * VisuRectangle, a ZoomableElement and two twenty-element short arrays. Construction runs Reset,
 * which rebuilds everything in __init. __getDeepCopy creates such an instance and fills it with
 * __MOVE, which deep-copies the object fields, moves the strings and arrays into the copy's own
 * ones and copies the scalars.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class DateTimeEditor
	{
		public short Index;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues TimerState;
		public int Year;
		public int Month;
		public short SelectedItem;
		public bool IsOpen;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
		public long Value;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Handler;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement Element;
		public long Limit;
		public bool IsDirty;
		public bool IsReadOnly;
		public short Style;
		public long Delay;
		public bool IsEnabled;
		public bool IsVisible;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Format;
		public short[] Items;
		public short[] ItemStates;
		public DateTimeEditor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Flags are passed as false, but Reset ignores them and always runs __init.
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Index = 0;
			TimerState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			Year = 0;
			Month = 0;
			SelectedItem = -1;
			IsOpen = false;
			Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Value = 0;
			Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			Element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			Limit = 0;
			IsDirty = false;
			IsReadOnly = false;
			Style = 0;
			// Delay starts at 29 and Format is created with 49 passed to its constructor;
			// SelectedItem starts at -1 and the remaining scalars at zero or false.
			Delay = 29;
			IsEnabled = false;
			IsVisible = false;
			Format = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49);
			{
				int[] __di_size = new int[1];
				__di_size[0] = 20;
				Items = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(__di_size, GlobalContext);
			} //Items;
			// Only the first ten of the twenty Items slots are set to -1; slots 10 to 19 keep
			// whatever __CREATE_1 put there.
			Items[0] = -1;
			Items[1] = -1;
			Items[2] = -1;
			Items[3] = -1;
			Items[4] = -1;
			Items[5] = -1;
			Items[6] = -1;
			Items[7] = -1;
			Items[8] = -1;
			Items[9] = -1;
			{
				int[] __di_size = new int[1];
				__di_size[0] = 20;
				ItemStates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(__di_size, GlobalContext);
			} //ItemStates;
			// ItemStates follows the same pattern: twenty elements requested, the first ten set to
			// -1.
			ItemStates[0] = -1;
			ItemStates[1] = -1;
			ItemStates[2] = -1;
			ItemStates[3] = -1;
			ItemStates[4] = -1;
			ItemStates[5] = -1;
			ItemStates[6] = -1;
			ItemStates[7] = -1;
			ItemStates[8] = -1;
			ItemStates[9] = -1;
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			DateTimeEditor __result = new DateTimeEditor(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeEditor __local = (DateTimeEditor)obj;
			Index = __local.Index;
			// TimerState, Handler and Element are replaced by deep copies of the source's objects,
			// so the copy shares none of them with the source.
			TimerState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)__local.TimerState.__getDeepCopy(GlobalContext);
			Year = __local.Year;
			Month = __local.Month;
			SelectedItem = __local.SelectedItem;
			IsOpen = __local.IsOpen;
			// Caption and Format keep their own __IecString instances and take the source's text
			// through __MOVE.
			Caption.__MOVE(__local.Caption);
			Value = __local.Value;
			Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__local.Handler.__getDeepCopy(GlobalContext);
			Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)__local.Element.__getDeepCopy(GlobalContext);
			Limit = __local.Limit;
			IsDirty = __local.IsDirty;
			IsReadOnly = __local.IsReadOnly;
			Style = __local.Style;
			Delay = __local.Delay;
			IsEnabled = __local.IsEnabled;
			IsVisible = __local.IsVisible;
			Format.__MOVE(__local.Format);
			// Both arrays go to __ArrayCopy.__MOVE with this object's arrays as target, so Items
			// and ItemStates still refer to the arrays created in __init.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__local.Items, Items, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__local.ItemStates, ItemStates, GlobalContext);
		} //__MOVE;
		/// <summary>
		/// Ignores both flags, reinitialises through __init and returns false on every call;
		/// calling it on a live editor discards all of its state.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	}
}
