/*
 * Pairs allocation and copy helpers for the generated array types: each __CREATE_n builds a new
 * array sized from dim, and each __MOVE overload fills an existing target from a source of the
 * same element type. Every __CREATE takes the same parameters and C# cannot overload on return
 * type alone, so each element type needs its own numbered name, while the __MOVE overloads are
 * chosen by parameter type. Copy depth follows the element type: values are assigned, generated
 * records are replaced by their own __getDeepCopy result, interfaces are shared, and __IecString
 * is written into in place. Nothing checks lengths.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined {
	/// <summary>
	/// The array helpers of __ArrayCopy.LibraryTypes.cs whose element types are built, moved here so that
	/// their callers compile before the rest of that file does.
	/// </summary>
	public partial class __ArrayCopy {
		/// <summary>
		/// Only dim[0] is read; any further entries in dim are ignored. dim must hold at least one
		/// entry, and a negative dim[0] makes the allocation throw.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] __CREATE_0(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] target__tth;
			target__tth = null;
			// Only the array object is created; its dim[0] slots hold the element type's default
			// value, and no VisuPoint is constructed here.
			target__tth = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[0]];
			return target__tth;
		}

		/// <summary>
		/// Copies exactly source.Length entries, so target must be at least as long as source;
		/// extra target entries are left untouched. Each entry is replaced by its own deep copy, so
		/// later edits to source items do not show up in target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			// count is read once before the loop; a target shorter than source throws
			// IndexOutOfRangeException at index target.Length, after the earlier entries have
			// already been replaced.
			for (int i = 0; i < count; i++) {
				// The result of __getDeepCopy is cast back to the element type, and each source
				// entry is dereferenced, so a null entry in source stops the copy at that index
				// and leaves the earlier target entries already overwritten.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Entries of the returned array start at zero.
		/// </summary>
		public static short[] __CREATE_1(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short[] target__tti;
			target__tti = null;
			// A dim[0] of 0 gives an empty array, which any matching __MOVE accepts as a source
			// and copies nothing from.
			target__tti = new short[dim[0]];
			return target__tti;
		}

		/// <summary>
		/// The alarm manager's column descriptions (alarmmanager.Akm), copied entry by entry as deep copies, as the
		/// other record arrays are; Anh.__MOVE (aalarmmanager.cs) copies its jnf with it.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Akm[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Akm[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The bound is read from source.Length on every pass, which gives the same count as
			// the cached form in the other overloads, because an array's length never changes.
			for (int i = 0; i < source.Length; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Akm) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Value-type elements, so plain assignment already gives target an independent copy.
		/// </summary>
		public static void __MOVE(short[] source, short[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// With source {1, 2} and target {9, 9, 9}, target becomes {1, 2, 9}.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// Same one-dimensional shape as __CREATE_0: length dim[0], every other dim entry ignored,
		/// default-valued Point2D slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] __CREATE_2(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] target__ttw;
			target__ttw = null;
			target__ttw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[dim[0]];
			return target__ttw;
		}

		/// <summary>
		/// Each target slot is replaced by whatever source[i].__getDeepCopy returns, cast to
		/// Point2D, so the object target held there before is dropped rather than updated.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// bool slots start false; dim = {4} gives four false entries.
		/// </summary>
		public static bool[] __CREATE_4(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool[] target__tty;
			target__tty = null;
			target__tty = new bool[dim[0]];
			return target__tty;
		}

		/// <summary>
		/// Assignment copies each bool value, so a later change to a source entry never shows in
		/// target.
		/// </summary>
		public static void __MOVE(bool[] source, bool[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// float slots start at 0.0f, and only dim[0] is read.
		/// </summary>
		public static float[] __CREATE_12(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			float[] target__tu8;
			target__tu8 = null;
			target__tu8 = new float[dim[0]];
			return target__tu8;
		}

		/// <summary>
		/// Sizes the ElementSlot2 array from dim[0]; its slots stay at their default until a __MOVE
		/// or another write fills them.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] __CREATE_32(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] target__tvv;
			target__tvv = null;
			target__tvv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[dim[0]];
			return target__tvv;
		}

		/// <summary>
		/// Stores the __getDeepCopy result of each source entry, cast to ElementSlot2; a result of
		/// another type throws InvalidCastException.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// ChildSlots array of length dim[0]; dim = {0} gives an empty array, while a negative
		/// dim[0] throws OverflowException.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] __CREATE_38(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] target__tv1;
			target__tv1 = null;
			target__tv1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[dim[0]];
			return target__tv1;
		}

		/// <summary>
		/// Copies in index order from 0 to source.Length - 1; if one __getDeepCopy throws, the
		/// entries before it stay replaced and the rest keep their old values.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates the PlotInterval slots; PlotAdditionalYAxes copies single intervals through
		/// the same __getDeepCopy that the matching __MOVE uses.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] __CREATE_46(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] target__tw_;
			target__tw_ = null;
			target__tw_ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[dim[0]];
			return target__tw_;
		}

		/// <summary>
		/// Each interval slot receives its own __getDeepCopy result, so target and source hold
		/// distinct objects whenever __getDeepCopy returns a new one.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// The cast to float leaves each value unchanged, so this is an element-by-element value
		/// copy like the other numeric overloads.
		/// </summary>
		public static void __MOVE(float[] source, float[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (float)source[i];
			}
		}

		/// <summary>
		/// Element types that no version of __ArrayCopy held; their callers named numbers that
		/// __ArrayCopy.LibraryTypes.cs gives to other element types (__CREATE_49 and 50).
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] __CREATE_75(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] target__sim;
			// Unlike most __CREATE methods this one assigns the new array directly, with no null
			// assignment first; the result is the same.
			target__sim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[dim[0]];
			return target__sim;
		}

		/// <summary>
		/// Each Sim slot gets the cast __getDeepCopy result of the matching source entry; the
		/// length rules are those of the other record overloads.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] __CREATE_76(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] target__suc;
			// Suc array of length dim[0] with default slots, built without the intermediate null
			// assignment.
			target__suc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[dim[0]];
			return target__suc;
		}

		/// <summary>
		/// Same per-index __getDeepCopy pattern as the Sim overload, for Suc entries; an empty
		/// source leaves target unchanged.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc) source[i].__getDeepCopy(GlobalContext);
			}
		}
	

		/// <summary>
		/// VisuRectangle array sized by dim[0]; extra entries such as the 5 in dim = {2, 5} are
		/// ignored, giving two slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] __CREATE_5(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] target__ttz;
			target__ttz = null;
			target__ttz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[dim[0]];
			return target__ttz;
		}
		/// <summary>
		/// Target index i receives the cast __getDeepCopy result of source[i], for every i below
		/// source.Length.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// ElementState4 array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] __CREATE_6(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] target__tu0;
			target__tu0 = null;
			target__tu0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[dim[0]];
			return target__tu0;
		}
		/// <summary>
		/// Same replace-by-__getDeepCopy copy as the other record overloads; target must have at
		/// least source.Length slots.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// DialogHolder array of dim[0] default slots; dim[0] is read without a check, so a null
		/// dim throws NullReferenceException and an empty one IndexOutOfRangeException.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] __CREATE_8(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] target__tu1;
			target__tu1 = null;
			target__tu1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[dim[0]];
			return target__tu1;
		}
		/// <summary>
		/// Writes through the target reference it is given, so the caller's array changes and
		/// nothing is returned.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// FormatToken array sized by dim[0], with default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] __CREATE_53(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] target__tv_G;
			target__tv_G = null;
			target__tv_G = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[dim[0]];
			return target__tv_G;
		}

		/// <summary>
		/// Overwrites target slots from index 0 upward with the cast __getDeepCopy result of each
		/// source token.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// FormatNode array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] __CREATE_54(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] target__tv_H;
			target__tv_H = null;
			target__tv_H = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[dim[0]];
			return target__tv_H;
		}

		public static __IecString[] __CREATE_10(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__IecString[] target__tu6;
			target__tu6 = null;
			target__tu6 = new __IecString[dim[0]];
			return target__tu6;
		}
		/// <summary>
		/// Unlike the other overloads, this one writes into the objects already held by target
		/// rather than replacing them, so every target entry must exist before the call. An array
		/// straight from __CREATE_10 holds only default entries and has to be filled first.
		/// </summary>
		public static void __MOVE(__IecString[] source, __IecString[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// The copy is done by the target item's own __MOVE, so target and source keep
				// separate string objects.
				target[i].__MOVE(source[i]);
			}
		}
		/// <summary>
		/// int slots start at 0; dim = {3} gives {0, 0, 0}.
		/// </summary>
		public static int[] __CREATE_11(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int[] target__tu7;
			target__tu7 = null;
			target__tu7 = new int[dim[0]];
			return target__tu7;
		}
		/// <summary>
		/// Copies int values index by index; source {4, 5} into target {0, 0, 0} gives {4, 5, 0}.
		/// </summary>
		public static void __MOVE(int[] source, int[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// long slots start at 0L, and only dim[0] is read.
		/// </summary>
		public static long[] __CREATE_13(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long[] target__tu9;
			target__tu9 = null;
			target__tu9 = new long[dim[0]];
			return target__tu9;
		}
		/// <summary>
		/// Value copy of longs; target entries past source.Length keep whatever they held.
		/// </summary>
		public static void __MOVE(long[] source, long[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// VisuEvent array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] __CREATE_15(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] target__tvu;
			target__tvu = null;
			target__tvu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[dim[0]];
			return target__tvu;
		}
		/// <summary>
		/// Replaces each target slot with the cast __getDeepCopy result of the matching source
		/// event.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Interface-typed, so every slot starts null until an object implementing IVisuLongValue
		/// is assigned.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[] __CREATE_16(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[] target__tvd;
			target__tvd = null;
			target__tvd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[dim[0]];
			return target__tvd;
		}
		/// <summary>
		/// Interface elements are copied by reference, so target and source share the same objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuLongValue[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// A null source entry is copied as null, since nothing is called on the element.
				target[i] = source[i];
			}
		}
		/// <summary>
		/// FrameEntry array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] __CREATE_22(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] target__tvj;
			target__tvj = null;
			target__tvj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[dim[0]];
			return target__tvj;
		}
		/// <summary>
		/// __getDeepCopy is called on every source slot, so each slot must hold an object before
		/// the copy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Every slot of the new IVisualisationIEC array is null at first.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] __CREATE_23(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] target__tvk;
			target__tvk = null;
			target__tvk = new PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[dim[0]];
			return target__tvk;
		}
		/// <summary>
		/// Reference copy: the visualisation objects are shared between the two arrays.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] source, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Null entries pass through unchanged, because the element is assigned without any
				// call on it.
				target[i] = source[i];
			}
		}
		/// <summary>
		/// IVisualisationDialogIEC array of dim[0] slots, all null at first.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] __CREATE_26(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] target__tvn;
			target__tvn = null;
			target__tvn = new PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[dim[0]];
			return target__tvn;
		}
		/// <summary>
		/// IVisuReadyCheck array; all slots start null.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.IVisuReadyCheck[] __CREATE_28(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.IVisuReadyCheck[] target__tvr;
			target__tvr = null;
			target__tvr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.IVisuReadyCheck[dim[0]];
			return target__tvr;
		}
		/// <summary>
		/// Reference copy; both arrays hold the same objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.IVisuReadyCheck[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared.IVisuReadyCheck[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// char slots start as '\0'; dim = {2} gives two such characters.
		/// </summary>
		public static char[] __CREATE_29(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			char[] target__tvs;
			target__tvs = null;
			target__tvs = new char[dim[0]];
			return target__tvs;
		}
		/// <summary>
		/// TableEntry array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[] __CREATE_35(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[] target__tvy;
			target__tvy = null;
			target__tvy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[dim[0]];
			return target__tvy;
		}
		/// <summary>
		/// IVisualElementIEC slots start null, and the matching __MOVE copies references only.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __CREATE_40(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] target__tv5;
			target__tv5 = null;
			target__tv5 = new PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[dim[0]];
			return target__tv5;
		}
		/// <summary>
		/// Reference copy; both arrays hold the same element objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] source, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// ITextEditorState slots start null until states are assigned.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ITextEditorState[] __CREATE_41(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ITextEditorState[] target__tv6;
			target__tv6 = null;
			target__tv6 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ITextEditorState[dim[0]];
			return target__tv6;
		}
		/// <summary>
		/// Reference copy; both arrays hold the same editor state objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ITextEditorState[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ITextEditorState[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// PlotVector array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] __CREATE_44(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] target__tv9;
			target__tv9 = null;
			target__tv9 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[dim[0]];
			return target__tv9;
		}
		/// <summary>
		/// Each PlotVector in target becomes the cast __getDeepCopy result of its source
		/// counterpart.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// double slots start at 0.0.
		/// </summary>
		public static double[] __CREATE_45(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double[] target__tv_;
			target__tv_ = null;
			target__tv_ = new double[dim[0]];
			return target__tv_;
		}
		/// <summary>
		/// Plain assignment keeps every double exactly, including NaN and infinities.
		/// </summary>
		public static void __MOVE(double[] source, double[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// Copies chars one by one; target entries beyond source.Length, such as a trailing '\0',
		/// keep their values.
		/// </summary>
		public static void __MOVE(char[] source, char[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// TraceSampleSet array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] __CREATE_47(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] target__tv_A;
			target__tv_A = null;
			target__tv_A = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[dim[0]];
			return target__tv_A;
		}
		/// <summary>
		/// Each sample set slot is replaced by the cast __getDeepCopy result of the matching source
		/// set.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// IAlarmComparer slots start null.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] __CREATE_50(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] target__tv_D;
			target__tv_D = null;
			target__tv_D = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[dim[0]];
			return target__tv_D;
		}
		/// <summary>
		/// Reference copy for the interface type, while the TextAlarmComparer overload below makes
		/// deep copies.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}
		/// <summary>
		/// Builds a rectangular jagged array: dim[0] rows, each a new int[dim[1]]. For example dim
		/// = {3, 4} gives 3 rows of 4 zeros. dim must hold at least two entries.
		/// </summary>
		public static int[][] __CREATE_52(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int[][] target__tv_F;
			target__tv_F = null;
			// With dim = {0} the outer array is empty and the row loop never runs, so dim[1] is
			// not read and a one-entry dim is enough.
			target__tv_F = new int[dim[0]][];
			// Each row is allocated separately, because new int[n][] alone leaves every row null.
			for (int __indx__lsubArr52 = 0; __indx__lsubArr52 < dim[0]; __indx__lsubArr52++) {
				target__tv_F[__indx__lsubArr52] = new int[dim[1]];
			}
			return target__tv_F;
		}
		/// <summary>
		/// The inner length is taken from row 0 and used for every row, so all rows of source, and
		/// the matching rows of target, must be at least that long. source must have at least one
		/// row, since source[0] is read before the loop.
		/// </summary>
		public static void __MOVE(int[][] source, int[][] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count1 = source.Length;
			// With source = int[2][5], count2 is 5, so 10 values are copied in total.
			int count2 = source[0].Length;
			for (int i = 0; i < count1; i++) {
				for (int i2 = 0; i2 < count2; i2++) {
					// A source row shorter than row 0 throws IndexOutOfRangeException at its first
					// missing index, after the earlier rows have been copied.
					target[i][i2] = source[i][i2];
				}
			}
		}
		/// <summary>
		/// FontSettings array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] __CREATE_58(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] target__tv_L;
			target__tv_L = null;
			target__tv_L = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[dim[0]];
			return target__tv_L;
		}
		/// <summary>
		/// Replaces each FontSettings slot with the cast __getDeepCopy result of source[i].
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// DateEntry array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] __CREATE_59(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] target__tv_M;
			target__tv_M = null;
			target__tv_M = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[dim[0]];
			return target__tv_M;
		}
		/// <summary>
		/// DateEntry slots are replaced, not updated, by the __getDeepCopy results.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Same shape rule as __CREATE_52: dim[0] rows of dim[1] slots, for example dim = {2, 3}
		/// gives 2 rows of 3 null entries.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] __CREATE_60(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] target__tv_N;
			target__tv_N = null;
			target__tv_N = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[0]][];
			// Rows are allocated one at a time; as in __CREATE_52, dim[1] is read only when dim[0]
			// is above 0.
			for (int __indx__lsubArr60 = 0; __indx__lsubArr60 < dim[0]; __indx__lsubArr60++) {
				target__tv_N[__indx__lsubArr60] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[1]];
			}
			return target__tv_N;
		}
		/// <summary>
		/// Inner length comes from source[0] and is used for every row; source needs at least one
		/// row, and each element is deep-copied as in the one-dimensional VisuPoint overload.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count1 = source.Length;
			int count2 = source[0].Length;
			for (int i = 0; i < count1; i++) {
				for (int i2 = 0; i2 < count2; i2++) {
					// target[i] must already be a row at least count2 long, as __CREATE_60 gives
					// for the same dim; with source VisuPoint[2][3], six __getDeepCopy calls are
					// made.
					target[i][i2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source[i][i2].__getDeepCopy(GlobalContext);
				}
			}
		}
		/// <summary>
		/// DateTimeText array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] __CREATE_61(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] target__tv_O;
			target__tv_O = null;
			target__tv_O = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[dim[0]];
			return target__tv_O;
		}
		/// <summary>
		/// Copies source.Length DateTimeText entries, each through __getDeepCopy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// ChartLabel array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] __CREATE_62(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] target__tv_P;
			target__tv_P = null;
			target__tv_P = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[dim[0]];
			return target__tv_P;
		}
		/// <summary>
		/// Replaces target ChartLabel slots by index with the cast __getDeepCopy results.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel) source[i].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// SamplePoint array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] __CREATE_71(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] target__tv_Y;
			target__tv_Y = null;
			target__tv_Y = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[dim[0]];
			return target__tv_Y;
		}
		/// <summary>
		/// A cast failure on a __getDeepCopy result stops the loop at that index, and the earlier
		/// SamplePoint slots stay replaced.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint) source[i].__getDeepCopy(GlobalContext);
			}
		}
	
		/// <summary>
		/// ChartSeriesPoint array of dim[0] default slots; its __MOVE follows further down with the
		/// other chart copies.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] __CREATE_63(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] target__tv_Q;
			target__tv_Q = null;
			target__tv_Q = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[dim[0]];
			return target__tv_Q;
		}

		/// <summary>
		/// ChartLabel2 array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] __CREATE_64(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] target__tv_R;
			target__tv_R = null;
			target__tv_R = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[dim[0]];
			return target__tv_R;
		}

		/// <summary>
		/// PlotLabel array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] __CREATE_65(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] target__tv_S;
			target__tv_S = null;
			target__tv_S = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[dim[0]];
			return target__tv_S;
		}

		/// <summary>
		/// XyChartLevelLine array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] __CREATE_66(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] target__tv_T;
			target__tv_T = null;
			target__tv_T = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[dim[0]];
			return target__tv_T;
		}

		/// <summary>
		/// CurveSegment array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] __CREATE_69(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] target__tv_W;
			target__tv_W = null;
			target__tv_W = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[dim[0]];
			return target__tv_W;
		}

		/// <summary>
		/// MessageEntry array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] __CREATE_70(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] target__tv_X;
			target__tv_X = null;
			target__tv_X = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[dim[0]];
			return target__tv_X;
		}

		/// <summary>
		/// XyChartCurve array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[] __CREATE_74(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[] target__tv_b;
			target__tv_b = null;
			target__tv_b = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[dim[0]];
			return target__tv_b;
		}

		/// <summary>
		/// ChartSeriesPoint copy: target slot i is set to the cast __getDeepCopy result of source
		/// slot i.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// ChartLabel2 copy using the same per-index __getDeepCopy replacement.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// PlotLabel copy; target needs at least source.Length slots.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// XyChartLevelLine copy, one __getDeepCopy result per index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// CurveSegment copy, one __getDeepCopy result per index; an empty source changes nothing.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// MessageEntry copy, one __getDeepCopy result per index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// XyChartAxis array of dim[0] default slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[] __CREATE_73(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[] target__tv_a;
			target__tv_a = null;
			target__tv_a = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[dim[0]];
			return target__tv_a;
		}

		/// <summary>
		/// Vector3D array of dim[0] default slots; like every __CREATE here, it does not read
		/// GlobalContext.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D[] __CREATE_57(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D[] target__tv_K;
			target__tv_K = null;
			target__tv_K = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D[dim[0]];
			return target__tv_K;
		}
	}
}
