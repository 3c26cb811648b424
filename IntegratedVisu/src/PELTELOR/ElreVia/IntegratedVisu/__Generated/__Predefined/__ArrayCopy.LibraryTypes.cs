/*
 * Allocates and fills one-dimensional arrays for the converted control code, with a method pair
 * for most element types. A __CREATE_n method takes a sizes array, reads only its first entry as
 * the length, and returns a new array that callers fill themselves. A __MOVE overload copies a
 * source array slot by slot into a target that must already exist. The compiler picks the overload
 * from the declared array type at the call site. Types with their own __getDeepCopy get a fresh
 * object per slot. The interface types (command and state handlers, named elements, accessors,
 * paintables) only have their references copied. No method keeps state between calls, and the
 * global context is only passed on to __getDeepCopy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined {
	using ConvertedIECCode;

	using PELTELOR.ElreVia.VisuGenerated;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;

	/// <summary>
	/// Array helpers for the converted control code: each __CREATE_n allocates an array for one
	/// element type, and each __MOVE overload copies one array into another of the same type.
	/// Allocation never fills reference-type slots, so every entry of a freshly created array of
	/// such a type starts as null.
	/// </summary>
	public partial class __ArrayCopy {
		/// <summary>
		/// Only dim[0] is read, so extra entries such as the 4 in {13, 4} are ignored and the
		/// result is always one-dimensional. A null dim throws NullReferenceException, an empty dim
		/// throws IndexOutOfRangeException, and a negative dim[0] throws OverflowException from the
		/// allocation. With dim = {0} the result is an empty array, not null.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] __CREATE_3(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] target__ttx;
			target__ttx = null;
			// A new array is made on every call, so two calls with the same dim never share
			// storage.
			target__ttx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[dim[0]];
			return target__ttx;
		}

		/// <summary>
		/// The loop count comes from source, not target. With a source of length 3 and a target of
		/// length 2, slots 0 and 1 are written and then i = 2 throws IndexOutOfRangeException,
		/// leaving target partly updated. A longer target keeps its slots past source.Length
		/// unchanged.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each target slot receives a new object from __getDeepCopy, so later edits to
				// source[i] do not reach target[i]. The object target[i] held before is replaced
				// in the array, not overwritten in place. A null source[i] throws
				// NullReferenceException at that index, and the cast throws InvalidCastException
				// if __getDeepCopy returns an object of another type.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Same allocation rule as __CREATE_3: the length is dim[0], and the rest of dim is not
		/// used.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] __CREATE_7(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] target__tu2;
			target__tu2 = null;
			target__tu2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[dim[0]];
			return target__tu2;
		}

		/// <summary>
		/// Passing one array as both source and target replaces each entry with its own copy,
		/// because entry i is read just before it is written and no later step reads it again.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates SlotEntry slots; the matching __MOVE just below fills them with deep copies.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] __CREATE_9(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] target__tu3;
			target__tu3 = null;
			target__tu3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[dim[0]];
			return target__tu3;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// There is no rollback. If entry 2 of 5 is null, entries 0 and 1 are already
				// copied, and entries 2 to 4 of target keep whatever they held before the call.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Because the element type is an interface, each slot can later hold any class that
		/// implements ICommandHandler, and different classes can sit side by side.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ICommandHandler[] __CREATE_14(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ICommandHandler[] target__tvb;
			target__tvb = null;
			target__tvb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ICommandHandler[dim[0]];
			return target__tvb;
		}

		/// <summary>
		/// Reference copy only: target ends up pointing at the same handler objects as source, so a
		/// change made through either array is seen by both.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ICommandHandler[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ICommandHandler[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// No __getDeepCopy is called here, so null entries are copied as null without error.
			// Only a target shorter than source throws, and by then the earlier slots are already
			// filled.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// Allocates VisualEntry slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] __CREATE_17(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] target__tve;
			target__tve = null;
			target__tve = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[dim[0]];
			return target__tve;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// The GlobalContext argument reaches each element only through this __getDeepCopy
				// call.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates INamedElement slots; the __MOVE below copies references, not elements.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INamedElement[] __CREATE_18(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INamedElement[] target__tvf;
			target__tvf = null;
			target__tvf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INamedElement[dim[0]];
			return target__tvf;
		}

		/// <summary>
		/// Shared references, not copies; target and source name the same elements afterwards.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INamedElement[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INamedElement[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Because only references move, copying n entries costs n assignments and allocates no
			// new element objects, unlike the deep-copy overloads.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// Allocates TextPair slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] __CREATE_19(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] target__tvg;
			target__tvg = null;
			target__tvg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[dim[0]];
			return target__tvg;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each TextPair is copied separately, so a pair edited through target after the
				// call leaves the source pair unchanged.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates VisuSlot slots. With dim = {0} it returns an empty array.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[] __CREATE_20(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[] target__tvh;
			target__tvh = null;
			target__tvh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[dim[0]];
			return target__tvh;
		}

		/// <summary>
		/// Interface element type: once filled, slots may hold different classes that implement
		/// IResultProvider.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[] __CREATE_21(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[] target__tvi;
			target__tvi = null;
			target__tvi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[dim[0]];
			return target__tvi;
		}

		/// <summary>
		/// Allocates VisuHandlerHost slots. The length is dim[0], as for every __CREATE_n here.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[] __CREATE_24(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[] target__tvl;
			target__tvl = null;
			target__tvl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[dim[0]];
			return target__tvl;
		}

		/// <summary>
		/// Allocates DialogVisualState slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] __CREATE_25(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] target__tvm;
			target__tvm = null;
			target__tvm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[dim[0]];
			return target__tvm;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each DialogVisualState in target is a separate copy, so changing a state through
				// one array does not affect the other.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates IStateHandler slots, which are later copied by reference.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateHandler[] __CREATE_27(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateHandler[] target__tvo;
			target__tvo = null;
			target__tvo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateHandler[dim[0]];
			return target__tvo;
		}

		/// <summary>
		/// Reference copy; both arrays hold the same state handler objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateHandler[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateHandler[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Like the other reference-copy overloads, a target shorter than source throws
			// partway, after the earlier slots are already assigned.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// The element type comes from the visuelems namespace, not visuelembase; allocation
		/// follows the same dim[0] rule.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] __CREATE_30(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] target__tvt;
			target__tvt = null;
			target__tvt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[dim[0]];
			return target__tvt;
		}

		/// <summary>
		/// The compiler chooses this overload from the declared type VariableElement[], so the copy
		/// is made by VariableElement's own __getDeepCopy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates IScalarAccessor slots, which are later copied by reference.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] __CREATE_31(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] target__tvu;
			target__tvu = null;
			target__tvu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[dim[0]];
			return target__tvu;
		}

		/// <summary>
		/// Reference copy; both arrays hold the same accessor objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// After the copy, a value written through an accessor in target goes through the same
			// object that source holds.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// Allocates ElementLayout2 slots; its __MOVE follows __CREATE_34 below, not this method.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] __CREATE_33(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] target__tvw;
			target__tvw = null;
			target__tvw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[dim[0]];
			return target__tvw;
		}

		/// <summary>
		/// Allocates IPaintable slots, which are later copied by reference.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] __CREATE_34(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] target__tvx;
			target__tvx = null;
			target__tvx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[dim[0]];
			return target__tvx;
		}

		/// <summary>
		/// Pairs with __CREATE_33, since both use ElementLayout2. Each layout is deep-copied, so
		/// resizing or moving one through target leaves source unchanged.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Reference copy; both arrays hold the same paintable objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Shares the paintable objects, so painting state changed through either array is
			// visible through both.
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		/// <summary>
		/// Allocates ShapePoint slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] __CREATE_36(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] target__tvz;
			target__tvz = null;
			target__tvz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[dim[0]];
			return target__tvz;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each point gets its own copy, so moving a point in target leaves the source
				// shape unchanged.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates PointList slots; each slot holds a whole list once filled.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] __CREATE_37(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] target__tv0;
			target__tv0 = null;
			target__tv0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[dim[0]];
			return target__tv0;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// How deep the copy goes into the points a PointList holds is decided by
				// PointList.__getDeepCopy, not by this loop.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates CellLayout slots from the visuelemswincontrols namespace.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] __CREATE_39(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] target__tv2;
			target__tv2 = null;
			target__tv2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[dim[0]];
			return target__tv2;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// The same deep-copy pattern as the other overloads, with the same partial-update
				// behaviour on a null entry or a short target.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates ClientBinding slots; its __MOVE follows __CREATE_43.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] __CREATE_42(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] target__tv7;
			target__tv7 = null;
			target__tv7 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[dim[0]];
			return target__tv7;
		}

		/// <summary>
		/// Allocates ElementLayer2 slots; its __MOVE is the second one after this method.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] __CREATE_43(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] target__tv8;
			target__tv8 = null;
			target__tv8 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[dim[0]];
			return target__tv8;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each binding is copied through ClientBinding.__getDeepCopy, so target holds new
				// binding objects rather than the source ones.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Deep-copies each ElementLayer2. A null source entry stops the loop with
				// NullReferenceException at that index.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates MethodCallStruct slots; the overload just after __CREATE_49 fills them with
		/// copies.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] __CREATE_48(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] target__tv_B;
			target__tv_B = null;
			target__tv_B = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[dim[0]];
			return target__tv_B;
		}

		/// <summary>
		/// Allocates NativeControlUsp slots; its __MOVE comes after the VariableBase2 overload.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] __CREATE_49(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] target__tv_C;
			target__tv_C = null;
			target__tv_C = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[dim[0]];
			return target__tv_C;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each entry is copied through MethodCallStruct.__getDeepCopy and cast back. The
				// cast throws InvalidCastException if a different type comes back.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// There is no matching __CREATE_n in this class for this element type; the same deep-copy
		/// rules apply as for the other reference types.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableBase2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableBase2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// The cast requires __getDeepCopy to return a VariableBase2 or a subtype of it.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableBase2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each control entry is deep-copied, so target and source hold separate
				// NativeControlUsp objects after the call.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates TextAlarmComparer slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] __CREATE_51(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] target__tv_E;
			target__tv_E = null;
			target__tv_E = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[dim[0]];
			return target__tv_E;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each comparer is copied, so later changes made through target do not alter the
				// comparers held in source.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// AlarmManagerData.__Init calls this four times with {13} and gets four separate 13-slot
		/// arrays. It stores nothing into their slots.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] __CREATE_55(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] target__tv_I;
			target__tv_I = null;
			target__tv_I = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[dim[0]];
			return target__tv_I;
		}

		/// <summary>
		/// Allocates AlarmStatusEntry slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] __CREATE_56(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] target__tv_J;
			target__tv_J = null;
			target__tv_J = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[dim[0]];
			return target__tv_J;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each status entry is copied, so target keeps the values source had at the time
				// of the call, even if source changes later.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates RealPosition slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] __CREATE_67(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] target__tv_U;
			target__tv_U = null;
			target__tv_U = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[dim[0]];
			return target__tv_U;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each position is deep-copied; the loop count is source.Length, as in every
				// __MOVE here.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates SeriesHolder slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] __CREATE_68(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] target__tv_V;
			target__tv_V = null;
			target__tv_V = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[dim[0]];
			return target__tv_V;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Each SeriesHolder is copied through its own __getDeepCopy, which decides how
				// much of the held series data is duplicated.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocates ElementReference slots for the deep-copy overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] __CREATE_72(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] target__tv_Z;
			target__tv_Z = null;
			target__tv_Z = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[dim[0]];
			return target__tv_Z;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				// Calls ElementReference.__getDeepCopy for each entry, so target gets new
				// ElementReference objects rather than the source ones.
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Allocation only; no __MOVE overload for this element type is present in this class.
		/// </summary>
	}
}
