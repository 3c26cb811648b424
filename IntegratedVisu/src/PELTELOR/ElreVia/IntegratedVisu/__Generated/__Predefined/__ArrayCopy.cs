/*
 * Static helpers that allocate and copy the fixed-size arrays used by the generated visualisation
 * code, through numbered __CREATE_n methods and __MOVE overloads that each handle one element
 * type. A __CREATE method reads the length from dim[0] (and, for the two jagged forms, the row
 * length from dim[1]) and returns a new array whose slots hold the element type's default value. A
 * __MOVE overload, chosen by the compiler from the static array types of its arguments, walks
 * source from index 0 up to source.Length - 1 and writes into the same index of target, which must
 * already exist and be at least that long. Depending on the element type it copies plain values,
 * assigns elements as they are, stores the result of each element's __getDeepCopy with the passed
 * context, or, for __IecString, hands each source element to the matching target element's own
 * __MOVE. The class has no fields, so nothing is kept between calls and callers share only the
 * arrays they pass in.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
{
	/// <summary>
	/// Members come as __CREATE_n / __MOVE pairs keyed by element type, but the two halves of a
	/// pair are not always next to each other, and a few element types have only one of the two
	/// here; look overloads up by parameter type, not by position.
	/// </summary>
	public class __ArrayCopy
	{
		/// <summary>
		/// Allocates a one-dimensional VisuPoint array of length dim[0]; later entries of dim are
		/// not read. With dim = {5} the result has five slots, each at the type's default (null for
		/// a reference type). A zero gives an empty array, a negative dim[0] makes the allocation
		/// throw OverflowException, an empty dim throws IndexOutOfRangeException and a null dim
		/// throws NullReferenceException.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] __CREATE_0(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The null set here is replaced on the next line before anything reads it, so the
			// method returns a new array or throws, and never returns null.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Fills target by storing, at each index, the result of the source element's
		/// __getDeepCopy(GlobalContext) instead of the source element itself. The elements already
		/// in target are never read, only overwritten, so a target fresh from __CREATE_0 with
		/// default slots works. target must be at least source.Length long; otherwise the first
		/// write past its end throws IndexOutOfRangeException after the earlier slots have already
		/// been replaced.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The element count is read from source once, when the loop starts. Slots of target
			// beyond that count keep their old contents, and an empty source leaves target
			// untouched. A null source throws NullReferenceException at once; a null target throws
			// only at the first write, so a null target with an empty source returns without
			// error.
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// The cast turns the copy back into VisuPoint; a copy of any other runtime type
				// would throw InvalidCastException. A null source element throws
				// NullReferenceException on this call, and the slots before it stay overwritten.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Returns dim[0] shorts, all zero. As in every one-dimensional __CREATE here, only the
		/// first entry of dim counts, so {4, 9} and {4} both give four elements.
		/// </summary>
		public static short[] __CREATE_1(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short[] __tmparray = null;
			__tmparray = new short[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Copies values, not references, because short is a value type, so later writes to either
		/// array do not show in the other. The cast on each element is an identity conversion and
		/// changes nothing.
		/// </summary>
		public static void __MOVE(short[] source,short[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Example: source {1, 2, 3} into target {9, 9, 9, 9} leaves target {1, 2, 3, 9},
				// since only source.Length slots are written.
				target[index] = (short)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] Point2D slots at the type's default, ready to serve as the target of
		/// the Point2D __MOVE, which overwrites slots without reading them.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] __CREATE_2(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Same scheme as the VisuPoint overload: every target slot from 0 to source.Length - 1 is
		/// replaced by the result of the source element's __getDeepCopy, and any slots past that
		/// point are left alone.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element or a copy that is not a Point2D stops the loop with an
				// exception, leaving the slots written so far in place.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] slots for VisualElementBaseIt; dim = {0} yields an empty array that a
		/// __MOVE from an empty source accepts without error.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt[] __CREATE_3(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Replaces each target slot with the copy returned by the source element's __getDeepCopy;
		/// anyone else still holding the old target element keeps it, because only the array slot
		/// changes.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// The GlobalContext given to __MOVE is passed unchanged to every element's
				// __getDeepCopy, so all copies of one call get the same context.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIt)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// New bool slots start as false, so a target made here reads false past the part a shorter
		/// source fills.
		/// </summary>
		public static bool[] __CREATE_4(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool[] __tmparray = null;
			__tmparray = new bool[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Plain value copy of booleans by index; the bound is source.Length, so a target shorter
		/// than source throws IndexOutOfRangeException once the loop reaches target's end.
		/// </summary>
		public static void __MOVE(bool[] source,bool[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				target[index] = (bool)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisuRectangle slots at the type's default; dim[1] and later entries
		/// have no effect.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] __CREATE_5(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisuRectangle elements index by index, replacing each target slot with the
		/// returned copy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Throws NullReferenceException for a null source element and InvalidCastException
				// if the copy is not a VisuRectangle; earlier slots remain replaced either way.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseIz slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz[] __CREATE_6(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Same deep-copy loop for VisualElementBaseIz: the result of each source element's
		/// __getDeepCopy goes into the same index of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Target's existing element at this index is discarded from the array, not
				// updated.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIz)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] CellItem slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem[] __CREATE_7(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies CellItem elements; the count is source.Length, so source decides how much of
		/// target changes.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// One __getDeepCopy call per element, in index order from 0 upward; if one throws,
				// the slots before it are already replaced and the rest keep their old values.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CellItem)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// The __IecString slots are left at the type's default and not constructed here. The
		/// __IecString __MOVE calls a method on each target slot, so if the type is a reference
		/// type these null slots must be filled before that __MOVE runs, or it throws
		/// NullReferenceException.
		/// </summary>
		public static __IecString[] __CREATE_8(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__IecString[] __tmparray = null;
			__tmparray = new __IecString[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Unlike the other overloads, this one never assigns a target slot: it calls __MOVE on the
		/// element already in target with the source element, so the target's existing elements
		/// take in the data. If __IecString is a value type the call still changes the stored
		/// element, because an array element is a variable and not a copy.
		/// </summary>
		public static void __MOVE(__IecString[] source,__IecString[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// The target element is the receiver and the source element the argument; swapping
				// them would copy target into source.
				target[index].__MOVE(source[index]);
			}
		}
		/// <summary>
		/// Returns dim[0] ints, all zero; the int[] __MOVE sits further down in the class, which
		/// does not matter because overloads are picked by parameter type.
		/// </summary>
		public static int[] __CREATE_9(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int[] __tmparray = null;
			__tmparray = new int[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Returns dim[0] floats, all 0.0f; its __MOVE counterpart comes later in the class.
		/// </summary>
		public static float[] __CREATE_10(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float[] __tmparray = null;
			__tmparray = new float[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Returns dim[0] longs, all zero.
		/// </summary>
		public static long[] __CREATE_11(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long[] __tmparray = null;
			__tmparray = new long[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Value copy of longs for indices 0 to source.Length - 1; nothing past that is touched.
		/// </summary>
		public static void __MOVE(long[] source,long[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Example: source {7, 8} copied onto target {0, 0, 0} gives {7, 8, 0}.
				target[index] = (long)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisuEvent slots at the type's default; for a reference type they stay
		/// null until filled.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] __CREATE_12(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep copy of VisuEvent elements; each source element must be non-null.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The loop reads each source element and calls a member on it, while target's old
			// contents are never read, so only the source needs populated elements.
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy that is not a VisuEvent throws InvalidCastException here; slots written
				// before it keep their new values.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] Fsc slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc[] __CREATE_13(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Assigns each source element to target as it is, without __getDeepCopy. If Fsc is a
		/// reference type, both arrays then refer to the same objects, so a change made through one
		/// array is visible through the other.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Because no member is called on the element, null source entries are copied as
				// null without error, unlike in the deep-copying overloads.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.Fsc)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseCyz slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz[] __CREATE_14(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementBaseCyz elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here and stops the copy
				// partway through.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCyz)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] IInitializable slots at the type's default (null for a reference type).
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable[] __CREATE_15(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Copies IInitializable elements by plain assignment, so for reference types the target
		/// shares the source's objects rather than holding copies.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Null entries pass through unchanged, since nothing is called on them.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IInitializable)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] INameProvider slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider[] __CREATE_16(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Plain element assignment for INameProvider, with no deep copy; the element count comes
		/// from source.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A target shorter than source throws IndexOutOfRangeException at its first
				// missing index, after the slots before it have been assigned.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.INameProvider)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseGmg slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg[] __CREATE_17(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementBaseGmg elements index by index, replacing each target slot
		/// with the returned copy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Every call passes the same GlobalContext, the one handed to __MOVE.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGmg)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseGnp slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGnp[] __CREATE_18(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGnp[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGnp[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] ILongProvider slots at the type's default value; this class has no
		/// __MOVE overload for that element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILongProvider[] __CREATE_19(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILongProvider[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILongProvider[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseCys slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys[] __CREATE_20(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementBaseCys elements; existing target elements are overwritten, not
		/// read.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException, and a copy of the wrong
				// type throws InvalidCastException.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCys)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] IVisualisationIEC slots; the matching __MOVE comes a few methods
		/// further down.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] __CREATE_21(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseGqk slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqk[] __CREATE_22(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqk[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqk[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseGqn slots; its deep-copying __MOVE follows the
		/// IVisualisationIEC overload below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn[] __CREATE_23(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Assigns IVisualisationIEC elements as they are, so for reference types source and target
		/// refer to the same objects afterwards.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] source,PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Null entries are carried over as null without error.
				target[index] = (PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC)source[index];
			}
		}
		/// <summary>
		/// Deep-copies VisualElementBaseGqn elements, unlike the plain assignment in the overload
		/// just above.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// The copy's runtime type must be VisualElementBaseGqn or derived from it, or the
				// cast throws InvalidCastException.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseGqn)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] IVisualisationDialogIEC slots; this class has no __MOVE overload for
		/// that element type.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] __CREATE_24(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Returns dim[0] chars, each '\0'; the char[] __MOVE appears further down.
		/// </summary>
		public static char[] __CREATE_25(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			char[] __tmparray = null;
			__tmparray = new char[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Value copy of ints for indices 0 to source.Length - 1; target must be at least that
		/// long.
		/// </summary>
		public static void __MOVE(int[] source,int[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Example: source {5} onto target {1, 2} gives {5, 2}.
				target[index] = (int)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementsIgf slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf[] __CREATE_26(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementsIgf elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException, leaving earlier slots
				// already replaced.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElementsIgf)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseIoc slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc[] __CREATE_27(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementBaseIoc elements, replacing each target slot.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Every call gets the GlobalContext passed to __MOVE.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIoc)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] IRegisterAccess slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[] __CREATE_28(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Plain assignment of IRegisterAccess elements; for reference types the two arrays then
		/// share their objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Null source entries are copied as null without error.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRegisterAccess)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseIyt slots; its __MOVE comes after the
		/// VisualElementBaseCrf __CREATE below.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[] __CREATE_29(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseCrf slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[] __CREATE_30(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies VisualElementBaseIyt elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Throws on a null source element or on a copy that is not a VisualElementBaseIyt.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseIyt)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Unlike most VisualElementBase overloads in this class, this one assigns elements as they
		/// are, with no __getDeepCopy, so for a reference type target and source share the same
		/// VisualElementBaseCrf objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Because nothing is called on the element, null entries pass through without
				// error.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseCrf)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] VisualElementBaseJeg slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseJeg[] __CREATE_31(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseJeg[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementBaseJeg[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] Rect slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect[] __CREATE_32(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies Rect elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy that is not a Rect throws InvalidCastException; the slots before it
				// remain replaced.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] ValueRow slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow[] __CREATE_33(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies ValueRow elements; the source length sets the number of slots written.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null ValueRow in source throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRow)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] SlotTable slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable[] __CREATE_34(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies SlotTable elements; target's old elements are dropped from the array, not
		/// updated.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Same context for every element: the GlobalContext passed to __MOVE.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SlotTable)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] WinControlsElementLsj slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj[] __CREATE_35(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies WinControlsElementLsj elements index by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element or a copy of the wrong type ends the loop with an
				// exception partway through.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsElementLsj)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] IVisualElementIEC slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __CREATE_36(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Plain assignment of IVisualElementIEC elements; no copies are made of reference-type
		/// elements.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] source,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Null entries are copied as null without error.
				target[index] = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] TextEditorElementOml slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml[] __CREATE_37(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Assigns TextEditorElementOml elements as they are, while the TextEditorElementOoi
		/// overload below deep-copies; for a reference type this leaves both arrays sharing the
		/// same objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// No member is called, so null entries carry over without error.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOml)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] TextEditorElementOoi slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi[] __CREATE_38(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies TextEditorElementOoi elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorElementOoi)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] PlotVector slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] __CREATE_39(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep copy of PlotVector elements; each source element must be non-null.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// As in the other deep-copying overloads, target's old elements are never read, so a
			// target straight from __CREATE_39 is enough.
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy that is not a PlotVector throws InvalidCastException, leaving the earlier
				// slots replaced.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Returns dim[0] doubles, all 0.0.
		/// </summary>
		public static double[] __CREATE_40(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double[] __tmparray = null;
			__tmparray = new double[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Value copy of doubles; NaN and infinities pass through unchanged, because the identity
		/// cast does no conversion.
		/// </summary>
		public static void __MOVE(double[] source,double[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				target[index] = (double)source[index];
			}
		}
		/// <summary>
		/// Value copy of chars from the array made by __CREATE_25; slots past source.Length keep
		/// their old characters, for example '\0' in a fresh target.
		/// </summary>
		public static void __MOVE(char[] source,char[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Example: source {'a', 'b'} onto a fresh target of length 4 gives {'a', 'b',
				// '\0', '\0'}.
				target[index] = (char)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] StringUtilsRnr slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr[] __CREATE_41(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies StringUtilsRnr elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Throws on a null source element; later slots then keep their old values.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRnr)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] StringUtilsRqa slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRqa[] __CREATE_42(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRqa[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRqa[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] NativeControlSgq slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq[] __CREATE_43(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] NativeControlSia slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia[] __CREATE_44(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies NativeControlSgq elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy of the wrong type throws InvalidCastException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSgq)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// No __CREATE in this class makes ValueElement2 arrays, so the caller supplies a target of
		/// at least source.Length.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null ValueElement2 in source throws NullReferenceException and stops the copy
				// partway through.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement2)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Deep-copies NativeControlSia elements, replacing each target slot.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Every element gets the same GlobalContext, the one passed to __MOVE.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlSia)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] AlarmElementSxq slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq[] __CREATE_45(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] AlarmElementSxv slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv[] __CREATE_46(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Assigns AlarmElementSxq elements as they are, while the AlarmElementSxv overload below
		/// deep-copies; for a reference type the two arrays end up sharing objects.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Null entries are copied as null without error.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxq)source[index];
			}
		}
		/// <summary>
		/// Deep-copies AlarmElementSxv elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementSxv)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Builds a jagged int[][] of dim[0] rows, each a separate int[dim[1]] of zeros. Example:
		/// dim = {3, 4} gives three rows of four zeros.
		/// </summary>
		public static int[][] __CREATE_47(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int[][] __tmparray = null;
			// A negative dim[0] throws OverflowException here, before any row is made.
			__tmparray = new int[dim[0]][];
			// dim[1] is read once per row, so with dim[0] = 0 the loop never runs and dim may have
			// a single entry; otherwise a second entry is needed, or the first pass throws
			// IndexOutOfRangeException.
			for(int index_0 = 0; index_0 < dim[0]; index_0++)
			{
				// Rows get separate arrays, so writing into one row never changes another.
				__tmparray[index_0] = new int[dim[1]];
			}
			return __tmparray;
		}
		/// <summary>
		/// Copies a jagged int array row by row into a target whose rows already exist, as
		/// __CREATE_47 makes them.
		/// </summary>
		public static void __MOVE(int[][] source,int[][] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Both bounds are fixed before any copying: the row count from source and the column
			// count from source[0], which is then used for every row. source must have at least
			// one row, since source[0] is read even when there would be nothing to copy, and every
			// source and target row must be at least as long as source[0].
			for(int arrayCount_0 = source.Length, index2_0 = source[0].Length, index = 0; index < arrayCount_0; index++)
			{
				for(int index2 = 0; index2 < index2_0; index2++)
				{
					// Example: a source of two rows of three writes six values, target[0][0]
					// through target[1][2]; each target row needs at least three entries.
					target[index][index2] = (int)source[index][index2];
				}
			}
		}
		/// <summary>
		/// Allocates dim[0] CharBufferString slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] __CREATE_48(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] AlarmManagerItemTgq slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq[] __CREATE_49(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies AlarmManagerItemTgq elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Throws on a null source element or on a copy that is not an AlarmManagerItemTgq.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmManagerItemTgq)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] Path3DElementUvk slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3DElementUvk[] __CREATE_50(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3DElementUvk[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3DElementUvk[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] ElementStyle slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle[] __CREATE_51(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies ElementStyle elements, replacing each target slot.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementStyle)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] DateTimeElementVyg slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg[] __CREATE_52(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies DateTimeElementVyg elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy of the wrong type throws InvalidCastException, and the earlier slots stay
				// replaced.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementVyg)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Builds dim[0] rows of dim[1] VisuPoint slots. The row arrays exist, but their elements
		/// are the type's default, which is enough for a target of the VisuPoint[][] __MOVE because
		/// that overload only overwrites target elements.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] __CREATE_53(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] __tmparray = null;
			// A negative dim[0] throws OverflowException here.
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[0]][];
			for(int index_0 = 0; index_0 < dim[0]; index_0++)
			{
				// Each row is its own array of dim[1] slots; with dim = {2, 3} there are two rows
				// of three.
				__tmparray[index_0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[dim[1]];
			}
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies a jagged VisuPoint array element by element, storing the result of each
		/// source element's __getDeepCopy.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[][] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// As in the int[][] overload, the column count comes from source[0] and is used for
			// all rows, so source needs at least one row and no row shorter than the first.
			for(int arrayCount_0 = source.Length, index2_0 = source[0].Length, index = 0; index < arrayCount_0; index++)
			{
				for(int index2 = 0; index2 < index2_0; index2++)
				{
					// A null VisuPoint anywhere in the source rows throws NullReferenceException
					// here, leaving the elements before it in row order already replaced.
					target[index][index2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source[index][index2].__getDeepCopy(GlobalContext);
				}
			}
		}
		/// <summary>
		/// Allocates dim[0] DateTimeElementWig slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig[] __CREATE_54(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies DateTimeElementWig elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Throws on a null source element; the later slots keep their old values.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElementWig)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWsm slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm[] __CREATE_55(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWuk slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk[] __CREATE_56(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementWsm elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy that is not an XYChartElementWsm throws InvalidCastException.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWsm)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Deep-copies XYChartElementWuk elements, replacing each target slot.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuk)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWxv slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv[] __CREATE_57(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementWxv elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Every copy gets the GlobalContext passed to __MOVE.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWxv)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementXcn slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn[] __CREATE_58(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementXcn elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element or a copy of the wrong type stops the loop with an
				// exception.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXcn)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementXio slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio[] __CREATE_59(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementXio elements, replacing each target slot.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException here.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXio)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Value copy of floats, the counterpart of __CREATE_10; NaN and infinities pass through
		/// unchanged.
		/// </summary>
		public static void __MOVE(float[] source,float[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// Example: source {1.5f} onto target {0f, 0f} gives {1.5f, 0f}.
				target[index] = (float)source[index];
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementXtt slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt[] __CREATE_60(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementXtt elements by index.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A copy that is not an XYChartElementXtt throws InvalidCastException.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementXtt)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWuv slots at the type's default value.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv[] __CREATE_61(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Deep-copies XYChartElementWuv elements into the same indices of target.
		/// </summary>
		public static void __MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv[] source,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv[] target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			for(int arrayCount_0 = source.Length, index = 0; index < arrayCount_0; index++)
			{
				// A null source element throws NullReferenceException, leaving the earlier slots
				// already replaced.
				target[index] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuv)source[index].__getDeepCopy(GlobalContext);
			}
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWtl slots; this class has no __MOVE overload for that
		/// element type.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWtl[] __CREATE_62(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWtl[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWtl[dim[0]];
			return __tmparray;
		}
		/// <summary>
		/// Allocates dim[0] XYChartElementWuq slots at the type's default value; this class has no
		/// __MOVE overload for that element type either.
		/// </summary>
		public static PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuq[] __CREATE_63(int[] dim, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuq[] __tmparray = null;
			__tmparray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElementWuq[dim[0]];
			return __tmparray;
		}
	}
}
