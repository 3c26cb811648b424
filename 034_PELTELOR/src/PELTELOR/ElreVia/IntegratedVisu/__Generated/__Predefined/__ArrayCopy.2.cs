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
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] __CREATE_3(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] target__ttx;
			target__ttx = null;
			target__ttx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[dim[0]];
			return target__ttx;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] __CREATE_5(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] target__ttz;
			target__ttz = null;
			target__ttz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[dim[0]];
			return target__ttz;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] __CREATE_6(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] target__tu0;
			target__tu0 = null;
			target__tu0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[dim[0]];
			return target__tu0;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] __CREATE_7(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] target__tu2;
			target__tu2 = null;
			target__tu2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[dim[0]];
			return target__tu2;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] __CREATE_8(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] target__tu1;
			target__tu1 = null;
			target__tu1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[dim[0]];
			return target__tu1;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ListEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogHolder) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] __CREATE_9(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] target__tu3;
			target__tu3 = null;
			target__tu3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[dim[0]];
			return target__tu3;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotEntry) source[i].__getDeepCopy(GlobalContext);
			}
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

		public static int[] __CREATE_11(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int[] target__tu7;
			target__tu7 = null;
			target__tu7 = new int[dim[0]];
			return target__tu7;
		}

		public static void __MOVE(int[] source, int[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static long[] __CREATE_13(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long[] target__tu9;
			target__tu9 = null;
			target__tu9 = new long[dim[0]];
			return target__tu9;
		}

		public static void __MOVE(long[] source, long[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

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
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] __CREATE_15(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] target__tvu;
			target__tvu = null;
			target__tvu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[dim[0]];
			return target__tvu;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) source[i].__getDeepCopy(GlobalContext);
			}
		}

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
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] __CREATE_17(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] target__tve;
			target__tve = null;
			target__tve = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[dim[0]];
			return target__tve;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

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
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] __CREATE_19(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] target__tvg;
			target__tvg = null;
			target__tvg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[dim[0]];
			return target__tvg;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[] __CREATE_20(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[] target__tvh;
			target__tvh = null;
			target__tvh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuSlot[dim[0]];
			return target__tvh;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[] __CREATE_21(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[] target__tvi;
			target__tvi = null;
			target__tvi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IResultProvider[dim[0]];
			return target__tvi;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] __CREATE_22(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] target__tvj;
			target__tvj = null;
			target__tvj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[dim[0]];
			return target__tvj;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] __CREATE_23(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] target__tvk;
			target__tvk = null;
			target__tvk = new PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[dim[0]];
			return target__tvk;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[] __CREATE_24(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[] target__tvl;
			target__tvl = null;
			target__tvl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerHost[dim[0]];
			return target__tvl;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] __CREATE_25(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] target__tvm;
			target__tvm = null;
			target__tvm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[dim[0]];
			return target__tvm;
		}

		/// <summary>
		/// Reference copy: the visualisation objects are shared between the two arrays.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] source, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] __CREATE_26(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] target__tvn;
			target__tvn = null;
			target__tvn = new PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[dim[0]];
			return target__tvn;
		}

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
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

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

		public static char[] __CREATE_29(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			char[] target__tvs;
			target__tvs = null;
			target__tvs = new char[dim[0]];
			return target__tvs;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] __CREATE_30(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] target__tvt;
			target__tvt = null;
			target__tvt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[dim[0]];
			return target__tvt;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VariableElement) source[i].__getDeepCopy(GlobalContext);
			}
		}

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
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] __CREATE_33(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[] target__tvw;
			target__tvw = null;
			target__tvw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout2[dim[0]];
			return target__tvw;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] __CREATE_34(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] target__tvx;
			target__tvx = null;
			target__tvx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[dim[0]];
			return target__tvx;
		}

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
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[] __CREATE_35(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[] target__tvy;
			target__tvy = null;
			target__tvy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[dim[0]];
			return target__tvy;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] __CREATE_36(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] target__tvz;
			target__tvz = null;
			target__tvz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[dim[0]];
			return target__tvz;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] __CREATE_37(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] target__tv0;
			target__tv0 = null;
			target__tv0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[dim[0]];
			return target__tv0;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] __CREATE_39(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] target__tv2;
			target__tv2 = null;
			target__tv2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[dim[0]];
			return target__tv2;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout) source[i].__getDeepCopy(GlobalContext);
			}
		}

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

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] __CREATE_42(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] target__tv7;
			target__tv7 = null;
			target__tv7 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[dim[0]];
			return target__tv7;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] __CREATE_43(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] target__tv8;
			target__tv8 = null;
			target__tv8 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[dim[0]];
			return target__tv8;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ClientBinding) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] __CREATE_44(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] target__tv9;
			target__tv9 = null;
			target__tv9 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[dim[0]];
			return target__tv9;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(char[] source, char[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] __CREATE_47(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] target__tv_A;
			target__tv_A = null;
			target__tv_A = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[dim[0]];
			return target__tv_A;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] __CREATE_48(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] target__tv_B;
			target__tv_B = null;
			target__tv_B = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[dim[0]];
			return target__tv_B;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] __CREATE_49(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] target__tv_C;
			target__tv_C = null;
			target__tv_C = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[dim[0]];
			return target__tv_C;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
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
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableBase2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] __CREATE_50(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[] target__tv_D;
			target__tv_D = null;
			target__tv_D = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer[dim[0]];
			return target__tv_D;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] __CREATE_51(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] target__tv_E;
			target__tv_E = null;
			target__tv_E = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[dim[0]];
			return target__tv_E;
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

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer) source[i].__getDeepCopy(GlobalContext);
			}
		}

		/// <summary>
		/// Builds a rectangular jagged array: dim[0] rows, each a new int[dim[1]]. For example dim
		/// = {3, 4} gives 3 rows of 4 zeros. dim must hold at least two entries.
		/// </summary>
		public static int[][] __CREATE_52(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int[][] target__tv_F;
			target__tv_F = null;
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
					target[i][i2] = source[i][i2];
				}
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] __CREATE_53(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] target__tv_G;
			target__tv_G = null;
			target__tv_G = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[dim[0]];
			return target__tv_G;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] __CREATE_54(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] target__tv_H;
			target__tv_H = null;
			target__tv_H = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[dim[0]];
			return target__tv_H;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] __CREATE_55(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] target__tv_I;
			target__tv_I = null;
			target__tv_I = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[dim[0]];
			return target__tv_I;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] __CREATE_56(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] target__tv_J;
			target__tv_J = null;
			target__tv_J = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[dim[0]];
			return target__tv_J;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmStatusEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy[] __CREATE_57(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy[] target__tv_K;
			target__tv_K = null;
			target__tv_K = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy[dim[0]];
			return target__tv_K;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] __CREATE_58(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] target__tv_L;
			target__tv_L = null;
			target__tv_L = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[dim[0]];
			return target__tv_L;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) source[i].__getDeepCopy(GlobalContext);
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
					target[i][i2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source[i][i2].__getDeepCopy(GlobalContext);
				}
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] __CREATE_61(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] target__tv_O;
			target__tv_O = null;
			target__tv_O = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[dim[0]];
			return target__tv_O;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeText) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] __CREATE_62(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] target__tv_P;
			target__tv_P = null;
			target__tv_P = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[dim[0]];
			return target__tv_P;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] __CREATE_63(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] target__tv_Q;
			target__tv_Q = null;
			target__tv_Q = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[dim[0]];
			return target__tv_Q;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] __CREATE_64(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] target__tv_R;
			target__tv_R = null;
			target__tv_R = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[dim[0]];
			return target__tv_R;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] __CREATE_65(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] target__tv_S;
			target__tv_S = null;
			target__tv_S = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[dim[0]];
			return target__tv_S;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartSeriesPoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] __CREATE_66(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] target__tv_T;
			target__tv_T = null;
			target__tv_T = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[dim[0]];
			return target__tv_T;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] __CREATE_67(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] target__tv_U;
			target__tv_U = null;
			target__tv_U = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[dim[0]];
			return target__tv_U;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealPosition) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] __CREATE_68(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] target__tv_V;
			target__tv_V = null;
			target__tv_V = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[dim[0]];
			return target__tv_V;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SeriesHolder) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] __CREATE_69(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] target__tv_W;
			target__tv_W = null;
			target__tv_W = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[dim[0]];
			return target__tv_W;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] __CREATE_70(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] target__tv_X;
			target__tv_X = null;
			target__tv_X = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[dim[0]];
			return target__tv_X;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.MessageEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] __CREATE_71(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] target__tv_Y;
			target__tv_Y = null;
			target__tv_Y = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[dim[0]];
			return target__tv_Y;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.SamplePoint) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] __CREATE_72(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] target__tv_Z;
			target__tv_Z = null;
			target__tv_Z = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[dim[0]];
			return target__tv_Z;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementReference) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[] __CREATE_73(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[] target__tv_a;
			target__tv_a = null;
			target__tv_a = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis[dim[0]];
			return target__tv_a;
		}

		/// <summary>
		/// Allocation only; no __MOVE overload for this element type is present in this class.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[] __CREATE_74(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[] target__tv_b;
			target__tv_b = null;
			target__tv_b = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve[dim[0]];
			return target__tv_b;
		}
	}
}
