/*
 * Keeps a table of result providers and a table of named slots, and dispatches commands to them
 * either by index or by matching a slot's name. Each dispatch returns a code taken from
 * VisuConstants2, widened to a non-negative 32-bit value. CommandManager is filled through
 * SetElements and QueryCommand, and emptied through ClearElements and ExecuteCommand. ExecuteByTag
 * and ExecuteNamedCommand pass a deep copy of the CommandParameters to the chosen provider's
 * ComputeResult. StringEqualsElement and the IndexGroup family turn two strings from the
 * parameters into a call on the target's ChartMath, while TaggedGroup and RoutedGroup send their
 * RunCommand back through ExecuteByTag on context.Visuelembase.EventFlags.ParentContext with a
 * fixed tag. Every class except ResultFlags has the same life cycle: the constructor calls Reset,
 * Reset reruns __init to rebuild every field, and __getDeepCopy fills a fresh instance through
 * __MOVE.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Holds two independent tables. Elements is reached by tag through ExecuteByTag. Slots is
	/// reached by name through ExecuteNamedCommand and is edited one element at a time by
	/// QueryCommand and ExecuteCommand. Failure paths return VisuConstants2 codes rather than
	/// throwing.
	/// </summary>
	public class CommandManager : ICommandManager, 
	   PELTELOR.ElreVia.VisuGenerated.IInternCommandManagerBase
	{

		/// <summary>
		/// Provider table indexed by tag. It is the caller's array, stored by reference in
		/// SetElements, so later changes the caller makes to it are seen here.
		/// </summary>
		public IResultProvider[] Elements;
		/// <summary>
		/// Number of usable entries in Elements. ExecuteByTag accepts only tags from 0 to
		/// ElementCount - 1, so this value must not exceed Elements.Length.
		/// </summary>
		public System.Int16 ElementCount;
		/// <summary>
		/// Named-element table scanned by index from 0 through VisuConstants2.BaseSpacing, so it
		/// needs at least BaseSpacing + 1 entries.
		/// </summary>
		public INamedElement[] Slots;

		/// <summary>
		/// The cast requires the concrete __GlobalContext and throws InvalidCastException for any
		/// other IGlobalContext. Reset then builds the initial field values.
		/// </summary>
		public CommandManager(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
		Elements = null;
		ElementCount = (System.Int16)(0);
		// The slot table is created through __CREATE_18 with the single dimension 11, and it is
		// rebuilt on every Reset.
		Slots = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_18(new System.Int32[]{(System.Int32)(11)}, GlobalContext);
	}

        /// <summary>
        /// The copy is made in two steps: a new instance from the constructor, then __MOVE, which
        /// writes into the arrays that constructor just created.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			CommandManager copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandManager(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    /// <summary>
    /// Copies state from another CommandManager. obj must be a CommandManager, or the cast throws.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		CommandManager source = (CommandManager)obj;
		// Only the reference is copied, so the copy and the source share one Elements array.
		this.Elements = source.Elements;
		this.ElementCount = source.ElementCount;
			// Slots is transferred by __ArrayCopy.__MOVE into this instance's own array, which is
			// not replaced.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Slots, this.Slots, GlobalContext);
	}

				/// <summary>
				/// Reruns __init, which drops Elements, zeroes the count and builds a new Slots
				/// array. It always returns false.
				/// </summary>
				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		/// <summary>
		/// Forgets the provider table without touching Slots. Until SetElements runs again, every
		/// ExecuteByTag call falls into the out-of-range branch. It always returns false.
		/// </summary>
		public virtual System.Boolean ClearElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
				System.Boolean result = (System.Boolean)(false);
				Elements = null;
				ElementCount = 0;
				return result;
		}

		/// <summary>
		/// Looks up the first non-empty slot whose GetName equals name and returns that element's
		/// ComputeResult. If no slot matches, it returns OriginY. Both arguments are deep-copied
		/// first, so the element cannot change the caller's objects.
		/// </summary>
		public virtual System.Int64 ExecuteNamedCommand(__IecString name, CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
				// Deep-copies name, so name must not be null.
				name = name.__getDeepCopy();
				parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
				System.Int64 result = (System.Int64)(0);
				System.Int16 i = i = 0;
				// The bound is inclusive, so the loop visits indices 0 through BaseSpacing. For
				// example, BaseSpacing 10 visits eleven slots. i is Int16, so the bound must stay
				// below Int16.MaxValue.
				for (; !(i > (context.Visuelembase.VisuConstants2.BaseSpacing)); i++)
				{
// An entry is skipped only when it is the very object NullObject. Any other reference is asked for
// its name.
if (!(object.ReferenceEquals(Slots[i], context.Visuelembase.Constants2.NullObject)))
{
if (Slots[i].GetName(GlobalContext).Equals(name))
{
				// The 32-bit mask and the UInt32 cast map any ComputeResult into 0..4294967295.
				// For example, -1 becomes 4294967295, while 5 stays 5. The first match wins, so
				// duplicate names after it are never reached.
				result = (System.Int64)((System.UInt32)(Slots[i].ComputeResult(parameters, GlobalContext) & 4294967295L));
				return result;
}
}
				}
				// Reached only when no slot matched. The same masking applies to the OriginY
				// constant.
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginY & 4294967295L));
				return result;
		}

		/// <summary>
		/// Dispatches to Elements[tag] and returns its masked ComputeResult. A tag outside the
		/// table, or an entry that is NullObject, yields OriginY.
		/// </summary>
		public virtual System.Int64 ExecuteByTag(System.Int16 tag, IVisu_InternCommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
				// The cast requires the parameters to be a CommandParameters instance. The
				// provider works on a deep copy.
				parameters = (CommandParameters)((CommandParameters)parameters).__getDeepCopy(GlobalContext);
				System.Int64 result = (System.Int64)(0);
				// Valid tags run from 0 to ElementCount - 1. For example, with ElementCount 3,
				// tags 0, 1 and 2 dispatch, while -1 or 3 return OriginY. With ElementCount 0,
				// every tag is rejected, which covers the state after Reset or ClearElements.
				if (tag < 0 | tag >= ElementCount)
				{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginY & 4294967295L));
				return result;
				}
				else
				{
			// An entry that is the very object NullObject stands for an empty position in the
			// table.
			if (object.ReferenceEquals(Elements[tag], context.Visuelembase.Constants2.NullObject))
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginY & 4294967295L));
				return result;
			}
			else
			{
				// The result is masked to 32 bits as in ExecuteNamedCommand. TaggedGroup and
				// RoutedGroup compare this value with OriginX.
				result = (System.Int64)((System.UInt32)(Elements[tag].ComputeResult((CommandParameters)parameters, GlobalContext) & 4294967295L));
				return result;
			}
				}
		}

		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Stores count and the caller's array as given, with no copy and no check of count against
		/// elements.Length. It always returns false.
		/// </summary>
		public virtual System.Boolean SetElements(IResultProvider[] elements, System.Int16 count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = (System.Boolean)(false);
				this.ElementCount = count;
				this.Elements = elements;
				return result;
		}

	/// <summary>
	/// Finds the first slot that holds exactly this element reference and sets that slot to null.
	/// It returns 0 on success and OriginY when the element is in no slot.
	/// </summary>
	public virtual System.Int64 ExecuteCommand(INamedElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
__GlobalContext context = (__GlobalContext)GlobalContext;
			System.Int64 result = (System.Int64)(0L);
			System.Int16 i = 0;
			i = 0;
			// Scans the same inclusive range as ExecuteNamedCommand. If the element was stored
			// twice by QueryCommand, only the first occurrence is cleared per call.
			while ((i <= (context.Visuelembase.VisuConstants2.BaseSpacing)))
			{
				// Both sides are interface-typed, so == compares references, not names.
				if (Slots[i] == element)
				{
					Slots[i] = null;
					return result;
				}
				i += 1;
			}
			// The element was not found in indices 0 through BaseSpacing.
			result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginY & 4294967295L));
			return result;
	}

	/// <summary>
	/// Stores element in the first slot that equals NullObject and returns 0. If no such slot
	/// exists in range, it returns the masked Stride code. It does not check whether the element is
	/// already present, so repeated calls can fill several slots with the same element.
	/// </summary>
	public virtual System.Int64 QueryCommand(INamedElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
__GlobalContext context = (__GlobalContext)GlobalContext;
			System.Int64 result = (System.Int64)(0L);
			System.Int16 i = 0;
			i = 0;
			while ((i <= (context.Visuelembase.VisuConstants2.BaseSpacing)))
			{
				// Only a slot equal to NullObject counts as free. The scan order means the lowest
				// free index is always the one filled.
				if (Slots[i] == context.Visuelembase.Constants2.NullObject)
				{
					Slots[i] = element;
					return result;
				}
				i += 1;
			}
			// Reached when all of slots 0 through BaseSpacing hold other values, so the element
			// was not stored.
			result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Stride & 4294967295L));
			return result;
	}
	}
	/// <summary>
	/// Result provider that draws a label from two strings carried in the parameters. It keeps no
	/// state of its own.
	/// </summary>
	public class StringEqualsElement : IResultProvider
	{

		public StringEqualsElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
	}

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			StringEqualsElement copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StringEqualsElement(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		StringEqualsElement source = (StringEqualsElement)obj;
	}

				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Checks the parameters in a fixed order: a missing Target returns Gap, and a missing
		/// first string returns Margin. A missing second string is replaced by the text of a new
		/// __IecString. It then returns OriginX if DrawLabel reports true and Step if it reports
		/// false.
		/// </summary>
		public virtual System.Int64 ComputeResult(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			// Works on a deep copy, so replacing second below never affects the caller's
			// parameters.
			parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
			System.Int64 result = (System.Int64)(0L);
			System.String first = (System.String)("");
			System.String second = (System.String)("");
			__IecString emptyText = new __IecString(1, "");
            // Target is checked first because the DrawLabel call at the end goes through
            // Target.GlobalData and Target.PaintBuffer.
            if ((object.ReferenceEquals(parameters.Target, context.Visuelembase.Constants2.NullObject)))
            {
                result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Gap & 4294967295L));
                return result;
            }
            // DwParam1Object must hold a string, or the cast throws InvalidCastException before
            // any result code is chosen.
            first = (System.String)((System.String)parameters.DwParam1Object);
			if (object.ReferenceEquals(first, context.Visuelembase.Constants2.NullObject))
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Margin & 4294967295L));
				return result;
			}
			// DwParam2Object is cast the same way and must also hold a string.
			second = (System.String)((System.String)parameters.DwParam2Object);
			if (object.ReferenceEquals(second, context.Visuelembase.Constants2.NullObject))
			{
				// Unlike the first string, a missing second string is not an error here. It is
				// replaced and drawing goes ahead.
				second = (System.String)(emptyText.GetString());
			}
			// Both strings are wrapped in new __IecString instances. The Boolean from DrawLabel
			// alone chooses between the OriginX and Step codes.
			if (parameters.Target.GlobalData.ChartMath.DrawLabel(new __IecString(first), new __IecString(second), parameters.Target.PaintBuffer, GlobalContext))
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginX & 4294967295L));
			}
			else
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Step & 4294967295L));
			}
			return result;
		}
	}
	/// <summary>
	/// Result provider with no behaviour. ComputeResult always returns 0 and never reads its
	/// parameters.
	/// </summary>
	public class NullElement : IResultProvider
	{

		public NullElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
	}

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			NullElement copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.NullElement(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		NullElement source = (NullElement)obj;
	}

				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Returns 0 without deep-copying or inspecting the parameters, so null parameters are
		/// accepted.
		/// </summary>
		public virtual System.Int64 ComputeResult(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int64 result = (System.Int64)(0L);
			return result;
		}
	}
	/// <summary>
	/// Int64 constants. The largest is 2147483648, which is 2^31, so every value lies inside the
	/// 0..4294967295 range that the masked results in this file produce.
	/// </summary>
	public class ResultFlags
	{

		public const System.Int64 None = (System.Int64)(0L);

		public const System.Int64 Flag1 = (System.Int64)(1L);

		public const System.Int64 Flag3 = (System.Int64)(3L);

		public const System.Int64 Flag4 = (System.Int64)(4L);

		public const System.Int64 Flag8 = (System.Int64)(8L);

		public const System.Int64 Flag16 = (System.Int64)(16L);

		public const System.Int64 Flag128 = (System.Int64)(128L);

		public const System.Int64 Flag256 = (System.Int64)(256L);

		public const System.Int64 Flag512 = (System.Int64)(512L);

		public const System.Int64 Flag1024 = (System.Int64)(1024L);

		public const System.Int64 Flag2048 = (System.Int64)(2048L);

		public const System.Int64 Flag2147483648 = (System.Int64)(2147483648L);
	}
	/// <summary>
	/// Fixed pool of two TextPair children, each with an in-use flag. AcquireChild hands out the
	/// children, and RunNamed packs a pair and a text into CommandParameters for RunCommand, which
	/// subclasses override.
	/// </summary>
	public class ElementGroup : IStringLookup
	{
		/// <summary>
		/// Two TextPair instances created in __init. Their objects are replaced on every Reset.
		/// </summary>
		public TextPair[] Children;
		/// <summary>
		/// InUse[i] is true once AcquireChild has handed out Children[i]. Reset rebuilds the array
		/// through __CREATE_4.
		/// </summary>
		public System.Boolean[] InUse;
		/// <summary>
		/// Set to 2 in __init to match the array lengths. Loops read it as the pool size, so it
		/// must not exceed Children.Length or InUse.Length.
		/// </summary>
		public System.Int16 ChildCount;

		public ElementGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
			Children = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_19(new System.Int32[]{(System.Int32)(2)}, GlobalContext);
			Children[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair(GlobalContext);
			Children[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair(GlobalContext);
			InUse = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new System.Int32[]{(System.Int32)(2)}, GlobalContext);
			ChildCount = 2;
	}

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			ElementGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    /// <summary>
    /// Children and InUse go through __ArrayCopy.__MOVE into this instance's own arrays. The three
    /// derived groups repeat these same steps in their own __MOVE instead of calling this one.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ElementGroup source = (ElementGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
	}

				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		/// <summary>
		/// Always returns false and never reads index.
		/// </summary>
		public virtual System.Boolean TryGetSlot(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = (System.Boolean)(false);
			return result;
		}

		public virtual System.Boolean TryFindFree(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = (System.Boolean)(false);
			System.Int16 i = 0;
			i = 0;
			while ((i <= (ChildCount - 1)))
			{
				i += 1;
			}
			return result;
		}

		/// <summary>
		/// Returns the lowest-indexed child not yet in use, marks it in use and resets it first.
		/// Returns null once all ChildCount children are taken, which happens after two calls with
		/// the default pool.
		/// </summary>
		public virtual TextPair AcquireChild(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TextPair child = (TextPair)null;
			System.Int16 i = 0;
			i = 0;
			while ((i <= (ChildCount - 1)))
			{
				if (!InUse[i])
				{
					InUse[i] = true;
					// The Reset gives the returned child fresh Key and Value strings, so nothing
					// from an earlier use carries over.
					Children[i].Reset(false, false, GlobalContext);
					child = (TextPair)Children[i];
					return child;
				}
				i += 1;
			}
			return child;
		}

		/// <summary>
		/// Builds a TextTriple from pair.Key, pair.Value and text, puts it in DwParam1Object of new
		/// CommandParameters, and returns whatever RunCommand reports. The base RunCommand always
		/// returns false. pair must not be null.
		/// </summary>
		public virtual System.Boolean RunNamed(TextPair pair, __IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			System.Boolean result = (System.Boolean)(false);
			TextTriple texts = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.TextTriple(GlobalContext);
			CommandParameters parameters = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters(GlobalContext);
			// The three texts are assigned by reference, so the triple refers to the caller's
			// __IecString objects.
			texts.ThirdText = (__IecString)text;
			texts.SecondText = (__IecString)pair.Value;
			texts.FirstText = (__IecString)pair.Key;
			parameters.DwParam1Object = texts;
			parameters.DwParam2 = 0;
			// Target is left null, and DwParam2 is set to 0.
			parameters.Target = null;
			// This is a virtual call, so TaggedGroup and RoutedGroup route it through
			// ExecuteByTag.
			result = (System.Boolean)(RunCommand(parameters, GlobalContext));
			return result;
		}

		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Base behaviour: deep-copies the parameters and always returns false.
		/// </summary>
		public virtual System.Boolean RunCommand(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
			System.Boolean result = (System.Boolean)(false);
			return result;
		}

		/// <summary>
		/// Always returns false and never reads index or text.
		/// </summary>
		public virtual System.Boolean TrySetName(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper index, __IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = (System.Boolean)(false);
			return result;
		}
	}
	/// <summary>
	/// Element group whose RunCommand is answered by ExecuteByTag with the tag
	/// VisuConstants2.CommandI. It adds an EditboxTarget and an ElementData that are rebuilt on
	/// every Reset.
	/// </summary>
	public class TaggedGroup : ElementGroup, IResultProvider
	{
		public EditboxTarget State;
		public ElementData Data;

		/// <summary>
		/// The base constructor already calls the overridden Reset, so __init runs twice during
		/// construction. The second run replaces the State and Data built by the first.
		/// </summary>
		public TaggedGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	base.__init(GlobalContext);
	__GlobalContext context = (__GlobalContext)GlobalContext;
			State = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxTarget(GlobalContext);
			Data = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementData(GlobalContext);
	}

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			TaggedGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TaggedGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    /// <summary>
    /// Repeats the ElementGroup steps for Children, InUse and ChildCount. State and Data are
    /// deep-copied rather than shared.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		TaggedGroup source = (TaggedGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
		this.State = (EditboxTarget)source.State.__getDeepCopy(GlobalContext);
		this.Data = (ElementData)source.Data.__getDeepCopy(GlobalContext);
	}

				public override bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual System.Int64 ComputeResult(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int64 result = (System.Int64)(0L);
			return result;
		}

		/// <summary>
		/// Returns true only when ExecuteByTag with tag CommandI returns exactly OriginX. Every
		/// other code, including the OriginY answer for an out-of-range or empty tag, gives false.
		/// </summary>
		public override System.Boolean RunCommand(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
			System.Boolean result = (System.Boolean)(false);
		// The parameters passed on are this method's own deep copy, and ExecuteByTag makes another
		// copy before calling the provider.
		result = (System.Boolean)((context.Visuelembase.EventFlags.ParentContext.ExecuteByTag(context.Visuelembase.VisuConstants2.CommandI, (IVisu_InternCommandParameters)parameters, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) == context.Visuelembase.VisuConstants2.OriginX));
		return result;
		}
	}
	/// <summary>
	/// Key and value pair of __IecString fields. ElementGroup uses these pairs as pool children.
	/// </summary>
	public class TextPair
	{
		public __IecString Key;
		public __IecString Value;

		public TextPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
			Key = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			TextPair copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextPair(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    /// <summary>
    /// Moves the source strings into this instance's existing Key and Value objects, so the
    /// constructor must have created them first, as __getDeepCopy does.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		TextPair source = (TextPair)obj;
		this.Key.__MOVE(source.Key);
		this.Value.__MOVE(source.Value);
	}

				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

	}
	/// <summary>
	/// Per-element data record whose __MOVE mixes deep copies, in-place string moves and a shared
	/// reference.
	/// </summary>
	public class ElementData
	{
		public EditboxTarget Owner;
		public ClientData2 Client;
		public __IecString Caption;
		public __IecString Label;
		public __IecString Tooltip;
		public __IecString[] Texts;
		public System.Boolean IsActive;

		public ElementData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	__GlobalContext context = (__GlobalContext)GlobalContext;
			Owner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxTarget(GlobalContext);
			// Client starts as null, and __MOVE shares it by reference.
			this.Client = null;
			Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// Label and Tooltip are constructed with the argument 255, unlike Caption, which uses
			// the default constructor.
			Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			Texts = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_10(new System.Int32[]{(System.Int32)(2)}, GlobalContext);
			Texts[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			Texts[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			IsActive = (System.Boolean)(false);
	}

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			ElementData copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementData(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    /// <summary>
    /// Owner is deep-copied, while Client is shared with the source. The strings and Texts are
    /// moved into this instance's own objects, so both instances must have been built through
    /// __init.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		ElementData source = (ElementData)obj;
		this.Owner = (EditboxTarget)source.Owner.__getDeepCopy(GlobalContext);
		this.Client = source.Client;
		this.Caption.__MOVE(source.Caption);
		this.Label.__MOVE(source.Label);
		this.Tooltip.__MOVE(source.Tooltip);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Texts, this.Texts, GlobalContext);
		this.IsActive = source.IsActive;
	}

				public virtual bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

	}
	/// <summary>
	/// Same layout and copy rules as TaggedGroup. The only difference is that RunCommand dispatches
	/// with tag VisuConstants2.CommandJ.
	/// </summary>
	public class RoutedGroup : ElementGroup, IResultProvider
	{
		public EditboxTarget State;
		public ElementData Data;

		public RoutedGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	base.__init(GlobalContext);
	__GlobalContext context = (__GlobalContext)GlobalContext;
			State = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxTarget(GlobalContext);
			Data = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementData(GlobalContext);
	}

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			RoutedGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RoutedGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		RoutedGroup source = (RoutedGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
		this.State = (EditboxTarget)source.State.__getDeepCopy(GlobalContext);
		this.Data = (ElementData)source.Data.__getDeepCopy(GlobalContext);
	}

				public override bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual System.Int64 ComputeResult(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int64 result = (System.Int64)(0L);
			return result;
		}

		/// <summary>
		/// Returns true only when ExecuteByTag with tag CommandJ answers exactly OriginX. As in
		/// TaggedGroup, the parameters are deep-copied before they are passed on.
		/// </summary>
		public override System.Boolean RunCommand(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
			System.Boolean result = (System.Boolean)(false);
		result = (System.Boolean)((context.Visuelembase.EventFlags.ParentContext.ExecuteByTag(context.Visuelembase.VisuConstants2.CommandJ, (IVisu_InternCommandParameters)parameters, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) == context.Visuelembase.VisuConstants2.OriginX));
		return result;
		}
	}
	/// <summary>
	/// Result provider that passes GetIndex together with two strings to ChartMath.dld. The base
	/// GetIndex always yields 0, and subclasses override it to read a value from
	/// context.Visuelembase.VariableNames.
	/// </summary>
	public class IndexGroup : ElementGroup, IResultProvider
	{

		public IndexGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	base.__init(GlobalContext);
	__GlobalContext context = (__GlobalContext)GlobalContext;
	}

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			IndexGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IndexGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		IndexGroup source = (IndexGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
	}

				public override bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Checks the parameters in order: a missing Target returns Gap, and a missing first or
		/// second string returns Step. Otherwise it returns OriginX if dld reports true and Step if
		/// it reports false.
		/// </summary>
		public virtual System.Int64 ComputeResult(CommandParameters parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext);
			System.Int64 result = (System.Int64)(0L);
			System.String first = (System.String)("");
			System.String second = (System.String)("");
            if ((object.ReferenceEquals(parameters.Target, context.Visuelembase.Constants2.NullObject)))
            {
                result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Gap & 4294967295L));
                return result;
            }
			first = (System.String)((System.String)parameters.DwParam1Object);
			second = (System.String)((System.String)parameters.DwParam2Object);
            // Unlike StringEqualsElement, neither string has a fallback here, and either one
            // missing gives Step. The non-short-circuit | evaluates both comparisons, which has no
            // side effect here.
            if ((object.ReferenceEquals(first, context.Visuelembase.Constants2.NullObject)) | (object.ReferenceEquals(second, context.Visuelembase.Constants2.NullObject)))
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Step & 4294967295L));
				return result;
			}
			// GetIndex is virtual, so the derived groups supply their own index here.
			if (parameters.Target.GlobalData.ChartMath.dld(GetIndex(GlobalContext), new __IecString(first), new __IecString(second), parameters.Target.PaintBuffer, GlobalContext))
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.OriginX & 4294967295L));
			}
			else
			{
				result = (System.Int64)((System.UInt32)(context.Visuelembase.VisuConstants2.Step & 4294967295L));
			}
			return result;
		}

		/// <summary>
		/// Base index: the local is never set, so the result is always 0.
		/// </summary>
		public virtual System.Int32 GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int32 index = (System.Int32)((System.Int32)0);
			System.UInt16 value = (System.UInt16)((System.UInt16)0);
			index = (System.Int32)((System.Int32)(value & 65535));
			return index;
		}
	}
	/// <summary>
	/// IndexGroup whose index comes from VariableNames.BufferLevel.
	/// </summary>
	public class DriveIndexGroup : IndexGroup, IResultProvider
	{

		public DriveIndexGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	base.__init(GlobalContext);
	__GlobalContext context = (__GlobalContext)GlobalContext;
	}

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			DriveIndexGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DriveIndexGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		DriveIndexGroup source = (DriveIndexGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
	}

				public override bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Masks BufferLevel to 32 bits, narrows it to UInt16 and widens it to Int32, so the index
		/// always lies in 0..65535.
		/// </summary>
		public override System.Int32 GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			System.Int32 index = (System.Int32)((System.Int32)0);
			System.UInt16 value = (System.UInt16)((System.UInt16)0);
			// In the default unchecked context, the UInt16 cast keeps the low 16 bits. For
			// example, 70000 becomes 70000 - 65536 = 4464, while 300 stays 300.
			value = (System.UInt16)(((System.UInt16)((System.UInt32)(context.Visuelembase.VariableNames.BufferLevel & 4294967295L))));
			index = (System.Int32)((System.Int32)(value & 65535));
			return index;
		}
	}
	/// <summary>
	/// IndexGroup whose index comes from VariableNames.UpdateRateMs instead of BufferLevel.
	/// </summary>
	public class DriveAltIndexGroup : IndexGroup, IResultProvider
	{

		public DriveAltIndexGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	base.__init(GlobalContext);
	__GlobalContext context = (__GlobalContext)GlobalContext;
	}

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
			DriveAltIndexGroup copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DriveAltIndexGroup(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
	}

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		DriveAltIndexGroup source = (DriveAltIndexGroup)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Children, this.Children, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.InUse, this.InUse, GlobalContext);
		this.ChildCount = source.ChildCount;
	}

				public override bool Reset(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
__init(GlobalContext);
				    System.Boolean R_TRIG = false;
				    return R_TRIG;
				}

		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Uses the same masking and narrowing as DriveIndexGroup.GetIndex, so the result lies in
		/// 0..65535.
		/// </summary>
		public override System.Int32 GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
__GlobalContext context = (__GlobalContext)GlobalContext;
			System.Int32 index = (System.Int32)((System.Int32)0);
			System.UInt16 value = (System.UInt16)((System.UInt16)0);
			// Values above 65535 wrap through the low 16 bits. For example, 1000 stays 1000, while
			// 65536 becomes 0.
			value = (System.UInt16)(((System.UInt16)((System.UInt32)(context.Visuelembase.VariableNames.UpdateRateMs & 4294967295L))));
			index = (System.Int32)((System.Int32)(value & 65535));
			return index;
		}
	}
}
