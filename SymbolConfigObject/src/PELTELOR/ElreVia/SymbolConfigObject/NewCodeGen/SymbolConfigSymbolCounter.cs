using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	// Count all symbols without further processing. Is only a rough over-estimation, because the same type might be used in both 32-bit and 64-bit channel.
	/// <summary>
	/// A class that computes the number of symbols for a certain type.
	/// </summary>
	/// <remarks>The size is only a rough over-estimation
	/// because the same type might be used in both 32-bit and 64-bit channels.
	/// It has no side-effects on the <see cref="SymbolConfigDataModel"/>.
	/// </remarks>
	internal sealed class SymbolConfigSymbolCounter : IExportedTypeSignatureVisitor
	{
		/// <summary>
		/// The underlying data model.
		/// </summary>
		private readonly SymbolConfigDataModel _model;

		/// <summary>
		/// Counts the number of symbols.
		/// </summary>
		private int _iTotalCountSymbols;

		/// <summary>
		/// Indicates whether to consider callable instances in computing the statistics.
		/// </summary>
		private readonly bool _bConsiderCallables;

		/// <summary>
		/// This stack keeps track on the factor of the current type. Consider the following code:
		/// <code><![CDATA[
		/// TYPE
		/// 	t1 : ARRAY[0..99] OF t2
		/// END_TYPE
		/// 
		/// TYPE
		/// 	t2 : ARRAY[-50..49] OF BYTE
		/// END_TYPE]]></code>
		/// In this example type t1 has factor 100 and type t2 has factor 100. The factor stack is filled while
		/// the counter processes array signatures. When the nested types are visited
		/// they take the current factor into account when computing the count.
		/// </summary>
		private Stack<int> _factorsStack;

		/// <summary>
		/// A stack to detect endless recursion in case of reference loops in type definitions.
		/// </summary>
		private Stack<AbstractExportedUserDefTypeSignature> _currentlyVisitingStack;

		/// <summary>
		/// A shortcut that returns whether the current build settings inhibits property types.
		/// </summary>
		private bool HidePropertyTypes { get { return _model.PropertyFixForSp10; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="SymbolConfigSymbolCounter"/> class.
		/// </summary>
		/// <param name="model">The symbol configuration's data model.</param>
		internal SymbolConfigSymbolCounter(SymbolConfigDataModel model)
		{
			_model = model;
			_factorsStack = new Stack<int>();
			_currentlyVisitingStack = new Stack<AbstractExportedUserDefTypeSignature>();
			SymbolConfigContentFeatureFlags effectiveFlags = model.Instance.EffectiveContentFeatureFlags;
			_bConsiderCallables = CompilerVersions.GE_V35_9_0
				&& effectiveFlags.HasFlag(SymbolConfigContentFeatureFlags.ContentFlagImplicitCallables)
				&& effectiveFlags.HasFlag(SymbolConfigContentFeatureFlags.ContentFlagAccessMethodCallMixedAccess);
		}

		/// <summary>
		/// Computes the symbol count overestimate for a given exported type signature.
		/// </summary>
		/// <param name="exportSignature">The signature to compute the overestimate for.</param>
		/// <returns>The overestimated number of symbols.</returns>
		internal int ComputerSymbolCount(ExportedTypesSignature exportSignature)
		{
			// Reset per call so one counter instance can be reused for every variable; the result
			// covers only this signature.
			_iTotalCountSymbols = 0;
			exportSignature.Visit(this);
			return _iTotalCountSymbols;
		}

		#region Implementation of the IExportedTypeSignatureVisitor

		/// <summary>
		/// Visits an interface union signature.
		/// </summary>
		/// <param name="exportSignature">The exported interface signature.</param>
		public void Visit(ExportedInterfaceUnionSignature exportSignature)
		{
			// Every count handler adds the product of all enclosing array sizes, so one element
			// nested in ARRAY[0..9] OF ARRAY[1..5] adds 10 * 5 = 50.
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits a pointer signature.
		/// </summary>
		/// <param name="exportSignature">The exported pointer signature.</param>
		public void Visit(ExportedPointerSignature exportSignature)
		{
			// The pointed-to type is counted first, then the pointer itself adds one symbol per
			// enclosing array element.
			exportSignature.BaseSignature.Visit(this);
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits a subrange signature.
		/// </summary>
		/// <param name="exportSignature">The exported subrange signature.</param>
		public void Visit(ExportedSubrangeSignature exportSignature)
		{
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits a simple type signature.
		/// </summary>
		/// <param name="exportSignature">The exported simple signature.</param>
		public void Visit(ExportedSimpleSignature exportSignature)
		{
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits an enumerated type signature.
		/// </summary>
		/// <param name="exportSignature">The exported enumerated signature.</param>
		public void Visit(ExportedEnumSignature exportSignature)
		{
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits a reference signature.
		/// </summary>
		/// <param name="exportSignature">The exported reference signature.</param>
		public void Visit(ExportedReferenceSignature exportSignature)
		{
			// As with pointers, the base type is counted in addition to the reference symbol.
			exportSignature.BaseSignature.Visit(this);
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits an alias type signature.
		/// </summary>
		/// <param name="exportSignature">The exported alias type signature.</param>
		public void Visit(ExportedAliasTypeSignature exportSignature)
		{
			// An alias adds no symbol of its own; only the aliased type is counted.
			exportSignature.BaseSignature.Visit(this);
		}

		/// <summary>
		/// Visits a user defined type signature.
		/// </summary>
		/// <param name="exportSignature">The exported user defined signature.</param>
		public void Visit(ExportedUserDefTypeSignature exportSignature)
		{
			VisitUserDefTypeSignature(exportSignature);
		}

		/// <summary>
		/// Visits a union signature.
		/// </summary>
		/// <param name="exportSignature">The exported union signature.</param>
		public void Visit(ExportedUnionTypeSignature exportSignature)
		{
			VisitUserDefTypeSignature(exportSignature);
		}

		/// <summary>
		/// Visits a bit field signature.
		/// </summary>
		/// <param name="exportSignature">The exported bit field signature.</param>
		public void Visit(ExportedBitFieldSignature exportSignature)
		{
			_iTotalCountSymbols += TotalFactor;
		}

		/// <summary>
		/// Visits an array type signature.
		/// </summary>
		/// <param name="exportSignature">The exported array signature.</param>
		public void Visit(ExportedArraySignature exportSignature)
		{
			VisitAbstractArraySignature(exportSignature);
		}

		/// <summary>
		/// Visits a byte addressed IO array type signature.
		/// </summary>
		/// <param name="exportSignature">The byte addressed IO array signature.</param>
		public void Visit(ExportedByteAddressedIOArraySignature exportSignature)
		{
			VisitAbstractArraySignature(exportSignature);
		}

		/// <summary>
		/// Visits a property type signature.
		/// </summary>
		/// <param name="exportSignature">The exported property signature.</param>
		public void Visit(ExportedPropertySignature exportSignature)
		{
			// When the model hides property types, properties add nothing, matching the statistics
			// collector.
			if (!HidePropertyTypes)
			{
				_iTotalCountSymbols += TotalFactor;
			}
		}

		/// <summary>
		/// Visits an executable type signature.
		/// </summary>
		/// <param name="exportSignature">The exported executable signature.</param>
		public void Visit(ExportedExecutableSignature exportSignature)
		{
			// Executables count only when the compiler version and both content flags allow
			// callables, the same condition the statistics collector uses.
			if (_bConsiderCallables)
			{
				_iTotalCountSymbols += TotalFactor;
			}
		}

		#endregion

		/// <summary>
		/// A shortcut for computing the accumulated factor that will be applied to types deeply nested in array signatures.
		/// </summary>
		private int TotalFactor
		{
			get
			{
				// An empty stack gives a factor of 1, so top-level types count exactly once.
				int iFactor = 1;
				foreach (int i in _factorsStack)
				{
					// Unchecked multiplication: very large nested arrays can overflow int and wrap
					// silently.
					iFactor *= i;
				}
				return iFactor;
			}
		}

		/// <summary>
		/// Handles both user defined types and unions.
		/// </summary>
		/// <param name="exportSignature">The signature to compute the symbol count for.</param>
		private void VisitUserDefTypeSignature(AbstractExportedUserDefTypeSignature exportSignature)
		{
			// Note: It is deliberately not checked whether the type signature has already been visited
			// before. Consider array variables in functions or unions etc. These do have a type signature
			// of their own so that two instances of the same type will be counted.
			
			// safe-guard against potentially endless recursion in case of a reference loop.
			if (_currentlyVisitingStack.Contains(exportSignature))
			{
				// A type already on the stack is part of a reference loop; returning here stops
				// the recursion and leaves that occurrence uncounted.
				return; // because the base signature has already been visited and has been counted
			}

			_currentlyVisitingStack.Push(exportSignature);

			// deeply visit members
			foreach (AbstractExportedTypeMember typeMember in exportSignature.ExportedVars.Concat<AbstractExportedTypeMember>(exportSignature.ExportedProps))
			{
				typeMember.ExportedTypesSignature.Visit(this);
			}
			foreach (ExportedExecutableTypeMember execMember in exportSignature.ExportedExecutables)
			{
				execMember.ExportedTypesSignature.Visit(this);
			}

			// The type itself is counted after its members, once per enclosing array element.
			_iTotalCountSymbols += TotalFactor;

			// Pop must mirror the push above; the early return happens before the push, so the
			// stack stays balanced.
			_currentlyVisitingStack.Pop();
		}

		/// <summary>
		/// Handles both array signatures and byte addressed array signatures.
		/// </summary>
		/// <param name="exportSignature">The signature to compute the symbol size for.</param>
		private void VisitAbstractArraySignature(ExportedAbstractArraySignature exportSignature)
		{
			int[] lowerBounds = exportSignature.LowerBounds;
			int[] upperBounds = exportSignature.UpperBounds;

			int iFactor = 1;
			if (null != lowerBounds && null != upperBounds)
			{
				// Only dimensions present in both bound arrays are used; a missing or null bound
				// array gives factor 1.
				for (int i = 0; i < Math.Min(lowerBounds.Length, upperBounds.Length); i++)
				{
					// Bounds are inclusive: [-50..49] gives 1 + 49 - (-50) = 100 elements.
					iFactor *= 1 + upperBounds[i] - lowerBounds[i];
				}
			}
			// The factor is pushed only while the element type is visited, so the array symbol
			// itself is counted with the outer factor only.
			_factorsStack.Push(iFactor);
			exportSignature.BaseSignature.Visit(this);
			_factorsStack.Pop();

			// After the pop this uses only the enclosing factors, so ARRAY[0..99] OF BYTE at top
			// level adds 100 for the bytes and 1 for the array.
			_iTotalCountSymbols += TotalFactor;
		}
	}
}
