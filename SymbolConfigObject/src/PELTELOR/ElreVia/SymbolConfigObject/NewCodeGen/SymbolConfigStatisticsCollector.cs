using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	/// <summary>
	/// Collects statistics of a symbol configuration (variables, access rights, types, members and symbols)
	/// and reports them as informational messages.
	/// </summary>
	internal sealed class SymbolConfigStatisticsCollector : SymbolConfigMessageHandler, IExportedTypeSignatureVisitor, INameSpaceTreeVisitor
	{
		/// <summary>
		/// The physical file path.
		/// </summary>
		private readonly string _stPath;
		/// <summary>
		/// The data model.
		/// </summary>
		private readonly SymbolConfigDataModel _model;
		/// <summary>
		/// Counts the number of exported variables.
		/// </summary>
		private int _iCountVarsTotal;
		/// <summary>
		/// Counts the number of variables with read access.
		/// </summary>
		private int _iCountVarsReadAccess;
		/// <summary>
		/// Counts the number of variables with write access.
		/// </summary>
		private int _iCountVarsWriteAccess;
		/// <summary>
		/// Counts the number of variables with execute access.
		/// </summary>
		private int _iCountVarsExecute;
		/// <summary>
		/// Counts the number of exported types.
		/// </summary>
		private int _iCountTypes;
		/// <summary>
		/// Counts the number of all members of the exported types (variables, properties, and methods).
		/// </summary>
		private int _iCountMembers;
		/// <summary>
		/// Counts the overall number of symbols.
		/// </summary>
		private int _iCountSymbols;
		/// <summary>
		/// Indicates whether to consider callable instances in counting the statistics.
		/// </summary>
		private readonly bool _bConsiderCallables;

		/// <summary>
		/// A utility that computes an over-estimated number of symbols for one variable.
		/// </summary>
		private SymbolConfigSymbolCounter _symbolCounter;

		/// <summary>
		/// A shortcut function that returns whether settings of the data model inhibit property types.
		/// </summary>
		private bool HidePropertyTypes { get { return _model.PropertyFixForSp10; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="SymbolConfigStatisticsCollector"/> class.
		/// </summary>
		/// <param name="instance">The symbol configuration to gather statistics of.</param>
		/// <param name="stPath">The fully qualified directory path qualifying the statistics information.</param>
		/// <param name="model">The valid data model of the symbol configuration.</param>
		internal SymbolConfigStatisticsCollector(SymbolConfigObject instance, string stPath, SymbolConfigDataModel model)
			: base(instance)
		{
			_model = model;
			_stPath = stPath;
			// One counter is shared for all leaf variables; it resets its total on each call.
			_symbolCounter = new SymbolConfigSymbolCounter(model);
			SymbolConfigContentFeatureFlags effectiveFlags = model.Instance.EffectiveContentFeatureFlags;
			// Must match the condition in the symbol counter so type and symbol statistics agree
			// on callables.
			_bConsiderCallables = CompilerVersions.GE_V35_9_0
				&& effectiveFlags.HasFlag(SymbolConfigContentFeatureFlags.ContentFlagImplicitCallables)
				&& effectiveFlags.HasFlag(SymbolConfigContentFeatureFlags.ContentFlagAccessMethodCallMixedAccess);
		}

		/// <summary>
		/// Not used. The statistics collector is not looking for any signatures.
		/// </summary>
		protected override IList<ISignature> GetAllSignatures()
		{
			// This handler only gathers statistics and looks up no signatures, so there is no list
			// to return.
			return null;
		}

		/// <summary>
		/// Collects the statistics and reports them as messages.
		/// </summary>
		internal void CollectStatistics()
		{
			// All counters are reset so that repeated calls report fresh numbers instead of
			// accumulating.
			_iCountVarsTotal = 0;
			_iCountVarsReadAccess = 0;
			_iCountVarsWriteAccess = 0;
			_iCountVarsExecute = 0;
			_iCountTypes = 0;
			_iCountMembers = 0;
			_iCountSymbols = 0;

			// Types are counted from the model's type list, variables from the namespace tree; the
			// two passes use separate counters, so their order does not matter.
			VisitTypeList();
			VisitElementTree();

			// Out putting the messages
			AddMessage(Strings.SymbolConfigStat_Info_CountVars, Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountVarsTotal, _iCountVarsTotal), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountVarsRead, _iCountVarsReadAccess), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountVarsWrite, _iCountVarsWriteAccess), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountVarsExecute, _iCountVarsExecute), Severity.Information);
			AddMessage(Strings.SymbolConfigStat_Info_CountTypes, Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountTypesTypes, _iCountTypes), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountTypesMembers, _iCountMembers), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_CountSymbols, _iCountSymbols), Severity.Information);
			AddMessage(string.Format(Strings.SymbolConfigStat_Info_GeneratedXmlFile, _stPath), Severity.Information);
		}

		#region Namespace tree traversal methods
		/// <summary>
		/// Determines wether to parse the variables to count the amount of namespace elements.
		/// </summary>
		private void VisitElementTree()
		{
			// An empty tree is skipped; all variable counters then stay zero.
			if (0 < _model.NameSpaceRoot.SortedChildren.Count)
			{
				_model.NameSpaceRoot.Visit(this);
			}
		}
		#endregion

		/// <summary>
		/// Counts the number of types used in the symbol configuration.
		/// </summary>
		private void VisitTypeList()
		{
			foreach (ExportedTypesSignature exportContextSignature in _model.AllExportedTypesSorted)
			{
				exportContextSignature.Visit(this);
			}
		}

		#region Implementation of the IExportedTypeSignatureVisitor interface

		/// <summary>
		/// Visits an <see cref="ExportedInterfaceUnionSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported symbol configuration type signature.</param>
		public void Visit(ExportedInterfaceUnionSignature exportSignature)
		{
			++_iCountTypes;
			// Interface unions, user types and unions add their vars, properties and executables
			// to the member count.
			_iCountMembers += exportSignature.ExportedMemberCount;
		}

		/// <summary>
		/// Visits an <see cref="ExportedPointerSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported pointer signature.</param>
		public void Visit(ExportedPointerSignature exportSignature)
		{
			++_iCountTypes;
		}

		/// <summary>
		/// Visits an <see cref="ExportedSubrangeSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported subrange signature.</param>
		public void Visit(ExportedSubrangeSignature exportSignature)
		{
			++_iCountTypes;
		}

		/// <summary>
		/// Visits an <see cref="ExportedSimpleSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported simple signature.</param>
		public void Visit(ExportedSimpleSignature exportSignature)
		{
			++_iCountTypes;
		}

		/// <summary>
		/// Visits an <see cref="ExportedEnumSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported enum signature.</param>
		public void Visit(ExportedEnumSignature exportSignature)
		{
			++_iCountTypes;
			// For enums the enumeration values count as members.
			_iCountMembers += exportSignature.EnumMembers.Length;
		}

		/// <summary>
		/// Visits an <see cref="ExportedReferenceSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported reference signature.</param>
		public void Visit(ExportedReferenceSignature exportSignature)
		{
			++_iCountTypes;
		}

		/// <summary>
		/// Visits an <see cref="ExportedAliasTypeSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported alias type signature.</param>
		public void Visit(ExportedAliasTypeSignature exportSignature)
		{
			// Aliases are not counted as types; only the aliased type is, so each alias counts its
			// target once more.
			exportSignature.BaseSignature.Visit(this);
		}

		/// <summary>
		/// Visits an <see cref="ExportedUserDefTypeSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported user defined type signature.</param>
		public void Visit(ExportedUserDefTypeSignature exportSignature)
		{
			++_iCountTypes;
			_iCountMembers += exportSignature.ExportedMemberCount;
		}

		/// <summary>
		/// Visits an <see cref="ExportedUnionTypeSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported union type signature.</param>
		public void Visit(ExportedUnionTypeSignature exportSignature)
		{
			++_iCountTypes;
			_iCountMembers += exportSignature.ExportedMemberCount;
		}

		/// <summary>
		/// Visits an <see cref="ExportedBitFieldSignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported bit field signature.</param>
		public void Visit(ExportedBitFieldSignature exportSignature)
		{
			++_iCountTypes;
		}

		/// <summary>
		/// Visits an exported array type signature.
		/// </summary>
		/// <param name="exportSignature">The exported array type signature.</param>
		public void Visit(ExportedArraySignature exportSignature)
		{
			VisitAbstractArraySignature(exportSignature);
		}

		/// <summary>
		/// Visits an exported IOArray type signature.
		/// </summary>
		/// <param name="exportSignature">The exported IOArray type signature.</param>
		public void Visit(ExportedByteAddressedIOArraySignature exportSignature)
		{
			VisitAbstractArraySignature(exportSignature);
		}

		/// <summary>
		/// Visits an <see cref="ExportedPropertySignature"/>.
		/// </summary>
		/// <param name="exportSignature">The exported property signature.</param>
		public void Visit(ExportedPropertySignature exportSignature)
		{
			// Uses the same property-hiding rule as the symbol counter.
			if (!HidePropertyTypes)
			{
				++_iCountTypes;
			}
		}

		/// <summary>
		/// Visits an exported method type signature.
		/// </summary>
		/// <param name="exportSignature">The exported method type signature.</param>
		public void Visit(ExportedExecutableSignature exportSignature)
		{
			if (_bConsiderCallables)
			{
				++_iCountTypes;
				// Executable members count only under the same callable condition as the type
				// itself.
				_iCountMembers += exportSignature.ExportedMemberCount;
			}
		}

		/// <summary>
		/// Counts an exported array or IOArray type signature.
		/// </summary>
		/// <param name="exportSignature">The exported array type signature.</param>
		private void VisitAbstractArraySignature(ExportedAbstractArraySignature exportSignature)
		{
			// Arrays count as one type whatever their size or element type; the element type is
			// not visited here.
			++_iCountTypes;
		}

		#endregion

		/// <summary>
		/// Visits an <see cref="AbstractNameSpaceContainerNode"/> i.e. a <see cref="NameSpaceBranchNode"/> or a
		/// <see cref="NameSpaceRootNode"/>.
		/// </summary>
		/// <param name="node">The container node.</param>
		private void VisitContainerNode(AbstractNameSpaceContainerNode node)
		{
			// Branches walk only visible children, whereas the root walks sorted children.
			foreach (NameSpaceTreeNode namespaceTreeNode in node.VisibleChildren)
			{
				namespaceTreeNode.Visit(this);
			}
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceLeafNode"/>.
		/// </summary>
		/// <param name="node">The leaf node.</param>
		private void VisitLeafNode(NameSpaceLeafNode node)
		{
			// Every leaf counts as one variable, whichever access it has.
			++_iCountVarsTotal;

			// handle the memory access
			SymbolAccess eSymbolAccess = node.Variable.EffectiveAccess;
			// Access flags are checked independently, so one variable with read and write raises
			// both counters and the sums can exceed the total.
			CountVariableAccessFlag(eSymbolAccess, SymbolAccess.Read, ref _iCountVarsReadAccess);
			CountVariableAccessFlag(eSymbolAccess, SymbolAccess.Write, ref _iCountVarsWriteAccess);
			CountVariableAccessFlag(eSymbolAccess, SymbolAccess.ExecutionControl, ref _iCountVarsExecute);

			// Adds the over-estimated symbol count of this variable's type, including array
			// expansion.
			_iCountSymbols += _symbolCounter.ComputerSymbolCount(node.Variable.ExportedTypesSignature);
		}

		/// <summary>
		/// Checks whether a symbols is has a certain access (read, write, execute) and increments the counter.
		/// </summary>
		/// <param name="eSymbolAccess">The access rights of a symbol.</param>
		/// <param name="eAccessFlagToCheck">The kind of access (read, write, execute) to check.</param>
		/// <param name="iCounter">The counter to increment.</param>
		private void CountVariableAccessFlag(SymbolAccess eSymbolAccess, SymbolAccess eAccessFlagToCheck, ref int iCounter)
		{
			// Any shared bit counts, so a combined flag value passed here matches when either of
			// its bits is set.
			if (0 != (eSymbolAccess & eAccessFlagToCheck))
			{
				++iCounter;
			}
		}

		#region Implementation of the INameSpaceTreeVisitor interface

		/// <summary>
		/// Visits a <see cref="NameSpaceRootNode"/>.
		/// </summary>
		/// <param name="rootNode">The root node.</param>
		public void Visit(NameSpaceRootNode rootNode)
		{
			foreach (NameSpaceTreeNode namespaceTreeNode in rootNode.SortedChildren)
			{
				namespaceTreeNode.Visit(this);
			}
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceBranchNode"/>.
		/// </summary>
		/// <param name="containerNode">The container node.</param>
		public void Visit(NameSpaceBranchNode containerNode)
		{
			VisitContainerNode(containerNode);
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceVariableNode"/>.
		/// </summary>
		/// <param name="node">The variable node.</param>
		public void Visit(NameSpaceVariableNode node)
		{
			VisitLeafNode(node);
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceDirectAddressVariableNode"/>.
		/// </summary>
		/// <param name="node">The direct address node.</param>
		public void Visit(NameSpaceDirectAddressVariableNode node)
		{
			VisitLeafNode(node);
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceVariablePropertyNode"/>.
		/// </summary>
		/// <param name="node">The variable property node.</param>
		public void Visit(NameSpaceVariablePropertyNode node)
		{
			// Both branches do the same, so property variables count whatever the setting.
			if (_model.PropertyFixForSp10)
			{
				VisitLeafNode(node);
			}
			else
			{
				VisitLeafNode(node);
			}
		}

		/// <summary>
		/// Visits a <see cref="NameSpaceCallPropertyNode"/>.
		/// </summary>
		/// <param name="node">The call property node.</param>
		public void Visit(NameSpaceCallPropertyNode node)
		{
			VisitLeafNode(node);
		}

		#endregion
	}
}
