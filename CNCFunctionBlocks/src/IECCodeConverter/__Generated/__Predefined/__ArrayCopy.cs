/*
 * Creates and fills the arrays used by the converted code. Each __CREATE_n method takes a
 * dimension list, reads dim[0] as the length (and dim[1] for the jagged double array), and returns
 * an array of default elements. Each __MOVE overload copies element by element: primitive types by
 * value, and the Smc_* and vec types through IDeepCopy. __DUPLICATE chains a create with a move
 * for double arrays. The globalContext parameter is used only to pass through to deep copies and
 * nested calls.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
{
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	public class __ArrayCopy
	{
		
		/// <summary>
		/// Only dim[0] is read, so any extra dimension entries are ignored; elements start at 0.0.
		/// </summary>
		public static double[] __CREATE_0(int[] dim, IGlobalContext globalContext) {
			return new double[dim[0]];
		}
		
		public static short[] __CREATE_1(int[] dim, IGlobalContext globalContext) {
			return new short[dim[0]];
		}
		
		/// <summary>
		/// Copies source.Length elements, so the target must be at least that long. A longer target
		/// keeps its trailing values, and a shorter one throws IndexOutOfRangeException. The other
		/// __MOVE overloads follow the same length rule.
		/// </summary>
		public static void __MOVE(double[] source, double[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = source[i];
			}
		}
		
		public static void __MOVE(short[] source, short[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = source[i];
			}
		}
		
		/// <summary>
		/// Elements are not constructed here, only allocated at their type's default value.
		/// </summary>
		public static Smc_geoinfo[] __CREATE_2(int[] dim, IGlobalContext globalContext) {
			return new Smc_geoinfo[dim[0]];
		}
		
		public static int[] __CREATE_3(int[] dim, IGlobalContext globalContext) {
			return new int[dim[0]];
		}
		
		/// <summary>
		/// Each element is cast to IDeepCopy, and the target receives what __getDeepCopy returns
		/// instead of the source element itself.
		/// </summary>
		public static void __MOVE(Smc_geoinfo[] source, Smc_geoinfo[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (Smc_geoinfo)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static void __MOVE(int[] source, int[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = source[i];
			}
		}
		
		/// <summary>
		/// Example: a source of {1.5, 2.0, 3.0} gives a new length-3 array with the same values
		/// that no longer shares storage with the source.
		/// </summary>
		public static double[] __DUPLICATE(double[] source, IGlobalContext globalContext) {
			int length = source.Length;
			double[] newArray = __CREATE_0(new int[]{length}, globalContext);
			__MOVE(source, newArray, globalContext);
			return newArray;
		}
		
		public static Smc_seg[] __CREATE_4(int[] dim, IGlobalContext globalContext) {
			return new Smc_seg[dim[0]];
		}
		
		public static void __MOVE(Smc_seg[] source, Smc_seg[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (Smc_seg)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static Smc_polynomial[] __CREATE_5(int[] dim, IGlobalContext globalContext) {
			return new Smc_polynomial[dim[0]];
		}
		
		/// <summary>
		/// Builds a rectangular jagged array, so dim must hold at least two entries. For example,
		/// dim {2, 4} gives 2 rows of 4 doubles each, all 0.0.
		/// </summary>
		public static double[][] __CREATE_6(int[] dim, IGlobalContext globalContext) {
			double[][] newArray = null;
			newArray = new double[dim[0]][];
			for (int i = 0; i < dim[0]; i++) {
				newArray[i] = new double[dim[1]];
			}
			return newArray;
		}
		
		public static Smc_addaxipo[] __CREATE_7(int[] dim, IGlobalContext globalContext) {
			return new Smc_addaxipo[dim[0]];
		}
		
		public static Smc_ipo_addaxis[] __CREATE_8(int[] dim, IGlobalContext globalContext) {
			return new Smc_ipo_addaxis[dim[0]];
		}
		
		public static void __MOVE(Smc_addaxipo[] source, Smc_addaxipo[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (Smc_addaxipo)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static void __MOVE(Smc_ipo_addaxis[] source, Smc_ipo_addaxis[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (Smc_ipo_addaxis)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static bool[] __CREATE_9(int[] dim, IGlobalContext globalContext) {
			return new bool[dim[0]];
		}
		
		public static Smc_poly3[] __CREATE_10(int[] dim, IGlobalContext globalContext) {
			return new Smc_poly3[dim[0]];
		}
		
		public static vec[] __CREATE_11(int[] dim, IGlobalContext globalContext) {
			return new vec[dim[0]];
		}
		
		public static void __MOVE(vec[] source, vec[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (vec)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static Smc_posinfo[] __CREATE_12(int[] dim, IGlobalContext globalContext) {
			return new Smc_posinfo[dim[0]];
		}
		
		public static void __MOVE(Smc_posinfo[] source, Smc_posinfo[] target, IGlobalContext globalContext) {
			int l = source.Length;
			for (int i = 0; i < l; i++) {
				target[i] = (Smc_posinfo)((IDeepCopy) source[i]).__getDeepCopy(globalContext);
			}
		}
		
		public static Vpoly[] __CREATE_13(int[] dim, IGlobalContext globalContext) {
			return new Vpoly[dim[0]];
		}
	}
}
