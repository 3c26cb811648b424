namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined {
	/// <summary>
	/// The array helpers of __ArrayCopy.2.cs whose element types are built, moved here so that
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
			target__tti = new short[dim[0]];
			return target__tti;
		}

		/// <summary>
		/// Value-type elements, so plain assignment already gives target an independent copy.
		/// </summary>
		public static void __MOVE(short[] source, short[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] __CREATE_2(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] target__ttw;
			target__ttw = null;
			target__ttw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[dim[0]];
			return target__ttw;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static bool[] __CREATE_4(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool[] target__tty;
			target__tty = null;
			target__tty = new bool[dim[0]];
			return target__tty;
		}

		public static void __MOVE(bool[] source, bool[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static float[] __CREATE_12(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			float[] target__tu8;
			target__tu8 = null;
			target__tu8 = new float[dim[0]];
			return target__tu8;
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] __CREATE_32(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] target__tvv;
			target__tvv = null;
			target__tvv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[dim[0]];
			return target__tvv;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementSlot2) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] __CREATE_38(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] target__tv1;
			target__tv1 = null;
			target__tv1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[dim[0]];
			return target__tv1;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] __CREATE_46(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] target__tw_;
			target__tw_ = null;
			target__tw_ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[dim[0]];
			return target__tw_;
		}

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
		/// __ArrayCopy.2.cs gives to other element types (__CREATE_49 and 50).
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] __CREATE_75(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] target__sim;
			target__sim = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[dim[0]];
			return target__sim;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.Sim) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] __CREATE_76(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] target__suc;
			target__suc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[dim[0]];
			return target__suc;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Suc) source[i].__getDeepCopy(GlobalContext);
			}
		}

		public static double[] __CREATE_45(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double[] target__tv_;
			target__tv_ = null;
			target__tv_ = new double[dim[0]];
			return target__tv_;
		}

		public static void __MOVE(double[] source, double[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = source[i];
			}
		}

		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] __CREATE_59(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] target__tv_M;
			target__tv_M = null;
			target__tv_M = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[dim[0]];
			return target__tv_M;
		}

		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			int count = source.Length;
			for (int i = 0; i < count; i++) {
				target[i] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateEntry) source[i].__getDeepCopy(GlobalContext);
			}
		}
	}
}
