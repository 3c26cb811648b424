/*
 * Renames identifiers inside text configured on visual elements. An abstract base has a hotkey
 * path that finds the configured hotkey whose id matches the masked node position and passes the
 * rename to that hotkey's input action. It also has a set of Replace overloads that splice a new
 * name into an expression at the node's offset. The shorter overloads default the match type to
 * Exact, can add the Parameter flag, and can strip a unit conversion suffix before they call the
 * full overload. A small sealed holder pairs a configured code snippet with the source position
 * where it was configured.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
	/// <summary>
	/// Refactoring support for the node visitor pattern
	/// </summary>
	public abstract class AbstractRefactoringSupport
	{
		/// <summary>
		/// Trailing marker that is removed from both the old and the new name when a rename
		/// concerns a unit conversion.
		/// </summary>
		private const string UNIT_CONVERSION_FB_SUFFIX = "_Impl";

		/// <summary>
		/// Strips one trailing suffix using the default culture-sensitive EndsWith: "Conv_Impl"
		/// becomes "Conv", and "Conv" comes back unchanged. Only one occurrence is removed, so
		/// "A_Impl_Impl" yields "A_Impl".
		/// </summary>
		private string DeriveUnitConversionVariableName(string stUnitConversionFbName)
		{
			if (stUnitConversionFbName.EndsWith(UNIT_CONVERSION_FB_SUFFIX))
				return stUnitConversionFbName.Substring(0, stUnitConversionFbName.Length - UNIT_CONVERSION_FB_SUFFIX.Length);
			else
				return stUnitConversionFbName;
		}

		/// <summary>
		/// Returns true only when the matching hotkey's action is an IExecuteStandardAction, its
		/// inner action supports refactoring, and that action reports a rename. Every other path
		/// returns false and changes nothing.
		/// </summary>
		protected bool PerformHotkeyRefactoring(IHotkeysConfiguration hotkeys, PELTELOR.ElreVia.Refactoring.IRefactoringRenameOperation renameOperation, PELTELOR.ElreVia.Core.LanguageModel.ICrossReferenceNode node)
		{
			bool bRenameDone = false;
			// Masking with IdRangeMask keeps only the bits of the node position that are compared
			// against each IHotkeyInput.Id.
			long id = node.Position & hotkeys.IdRangeMask;

			// find the hotkeyInput that has the id
			ICollection<IHotkeyInput> mappedHotkeys = hotkeys.ConfiguredHotkeys;
			IHotkeyInput hki = null;
			// Linear search: the first hotkey with a matching id wins, and later hotkeys with the
			// same id are ignored.
			foreach (IHotkeyInput currentHki in mappedHotkeys)
			{
				if (currentHki.Id == id)
				{
					hki = currentHki;
					break;
				}
			}

			// if hotkey input found check the assigned input action
			if (hki != null)
			{
				IExecuteStandardAction eva = hki.InputAction as IExecuteStandardAction;
				if (eva != null)
				{
					PELTELOR.ElreVia.VisualElem.IInputActionSupportsRefactoring inputActionSupportsRefactoring = eva.InputAction as PELTELOR.ElreVia.VisualElem.IInputActionSupportsRefactoring;
					if (inputActionSupportsRefactoring != null)
					{
						// check if the input action refers to the old variable name with the given node information
						bRenameDone |= inputActionSupportsRefactoring.Rename(renameOperation, node);
					}
				}
			}
			return bRenameDone;
		}
		
		/// <summary>
		/// A Direct node supplies the old and new text from its shadowed text when it is an
		/// ICrossReferenceNode2. Any other node uses the rename operation's names, and only if
		/// node.MatchType shares at least one flag with eMatchTypeExisting. Example: expression
		/// "a.Old + 1", offset 2, old "Old", new "NewName" gives "a.NewName + 1".
		/// </summary>
		protected string Replace(string stExpression, PELTELOR.ElreVia.Refactoring.IRefactoringRenameOperation renameOperation, PELTELOR.ElreVia.Core.LanguageModel.ICrossReferenceNode node, PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType eMatchTypeExisting, bool bUnitConversion)
		{
			string stOld = string.Empty;
			string stNew = string.Empty;

			if (node.MatchType == PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType.Direct)
			{
				PELTELOR.ElreVia.LanguageModelUtilities.ICrossReferenceNode2 node2 = node as PELTELOR.ElreVia.LanguageModelUtilities.ICrossReferenceNode2;
				if (node2 != null)
				{
					stOld = node2.ShadowedOldText;
					stNew = node2.ShadowedNewText;
				}
			}
			else if ((eMatchTypeExisting & node.MatchType) != 0)
			{
				// Replace text according the node information
				stOld = renameOperation.OldName;
				stNew = renameOperation.NewName;

				if (bUnitConversion)
				{
					stOld = DeriveUnitConversionVariableName(stOld);
					stNew = DeriveUnitConversionVariableName(stNew);
				}
			}
			int length = stOld.Length;
			string foundText = string.Empty;

			// The bounds check keeps Substring within the string. When the slice would run past
			// the end, foundText stays empty and cannot equal a non-empty stOld.
			if (stExpression.Length >= (int)node.PositionOffset + length)
				foundText = stExpression.Substring((int)node.PositionOffset, length);
			
			// The comparison is ordinal and ignores case, so "OLD" at the offset is also replaced,
			// and the new name is inserted in its own casing.
			if(foundText.Equals(stOld, StringComparison.OrdinalIgnoreCase))
				return stExpression.Substring(0, (int)node.PositionOffset) + stNew + stExpression.Substring((int)node.PositionOffset + length);

			return stExpression;
		}
		
		/// <summary>As above; a device parameter (bParameter) is also renamed where it is named as a parameter.</summary>
		protected string Replace(string stExpression, PELTELOR.ElreVia.Refactoring.IRefactoringRenameOperation renameOperation, PELTELOR.ElreVia.Core.LanguageModel.ICrossReferenceNode node, PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType eMatchTypeExisting, bool bUnitConversion, bool bParameter)
		{
			// Setting bParameter adds the Parameter flag to the accepted match types, so parameter
			// references also pass the flag test in the full overload.
			return Replace(stExpression, renameOperation, node, bParameter ? eMatchTypeExisting | PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType.Parameter : eMatchTypeExisting, bUnitConversion);
		}

		protected string Replace(string stExpression, PELTELOR.ElreVia.Refactoring.IRefactoringRenameOperation renameOperation, PELTELOR.ElreVia.Core.LanguageModel.ICrossReferenceNode node, PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType eMatchTypeExisting)
		{
			return Replace(stExpression, renameOperation, node, eMatchTypeExisting, false);
		}  
		
		/// <summary>
		/// Accepts only Exact references through the flag test. Direct nodes are handled by the
		/// full overload whatever the mask.
		/// </summary>
		protected string Replace(string stExpression, PELTELOR.ElreVia.Refactoring.IRefactoringRenameOperation renameOperation, PELTELOR.ElreVia.Core.LanguageModel.ICrossReferenceNode node)
		{
            return this.Replace(stExpression, renameOperation, node, PELTELOR.ElreVia.Core.LanguageModel.CrossReferenceMatchType.Exact);
		}
	}

	/// <summary>
	/// Represents a configured code snippet concerning a cross reference inside a cross reference collector.
	/// Provides information about the configured code snippet and the position where the code snippet was configured.
	/// </summary>
	public sealed class CrossReferenceCandidate
	{
		/// <summary>
		/// Both values are set only in the constructor and exposed only through getters.
		/// </summary>
		private string _stConfiguredCodeSnippet;
		private VisualSourcePosition _position;

		internal CrossReferenceCandidate(string stConfiguredCodeSnippet, VisualSourcePosition position)
		{
			this._stConfiguredCodeSnippet = stConfiguredCodeSnippet;
			this._position = position;
		}

		internal string ConfiguredCodeSnippet
		{
			get { return _stConfiguredCodeSnippet; }
		}

		internal VisualSourcePosition Position
		{
			get { return _position; }
		}
	}
}
