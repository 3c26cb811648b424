/*
 * Feeds a generic diff viewer with two trees of unit conversions, one from each object provider,
 * and turns the user's accept actions into entries in a modifications table that Finish writes
 * back into the left object. Each accept or can-accept call first finds the provider that built
 * the selected node and either handles the call here or passes it on. Block accepts insert, delete
 * or replace whole conversions, while value accepts copy single settings. A setting is carried
 * over together with its paired type where both sides have one. GetLeftTree must run before block
 * accepts, and ParentViewer must be set before any call that walks parent nodes.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.UnitConversionObject;
using PELTELOR.ElreVia.ProjectCompare.Contents.Impl;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
	/// <summary>
	/// Implements the plain, base and block-accept provider interfaces, so the viewer can ask it
	/// for both value merges and whole-entry merges.
	/// </summary>
	internal class UnitConversionDiffContentProvider : IDiffGenericContentProvider, IDiffGenericContentProviderBase, IDiffGenericContentProviderBlockAccept
	{
		#region Members
		/// <summary>
		/// Set by the viewer through ParentViewer; every parent walk below goes through it.
		/// </summary>
		private IDiffGenericViewer _parentViewer;
		/// <summary>
		/// Collects accepted changes until Finish applies them; IsDirty reports whether any are
		/// pending.
		/// </summary>
		private readonly IDiffGenericModificationsTable _modifications;
		private readonly IObjectProvider _leftProvider;
		private readonly IObjectProvider _rightProvider;
		/// <summary>
		/// Cached root of the left tree and the list that whole-conversion deletions and insertions
		/// are recorded against, so it is null until GetLeftTree has run.
		/// </summary>
		private IDiffGenericListNode _LeftListNode;
		#endregion


		#region Constructors
		internal UnitConversionDiffContentProvider(IObjectProvider leftProvider, IObjectProvider rightProvider)
		{
			_leftProvider = leftProvider;
			_rightProvider = rightProvider;
			_modifications = Utilities.Common.CreateDiffModificationsTable();
		}

		internal IDiffGenericModificationsTable ModificationsTable
		{
			get { return _modifications; }
		}

		public IDiffGenericViewer ParentViewer
		{
			get
			{
				return _parentViewer;
			}
			set
			{
				// A null viewer is rejected because the check and accept methods dereference it
				// without testing it.
				if(value == null) throw new ArgumentNullException("ContainingViewer");
				_parentViewer = value;
			}
		}
		#endregion

		#region IDiffGenericContentProvider Members

		public IDiffGenericNode GetLeftTree()
		{
			// Cached because DeleteBlock and InsertBlock record against this node; the cast throws
			// InvalidCastException if the root is not a list node.
			_LeftListNode = (IDiffGenericListNode)GetTree(_leftProvider.GetToRead());
			return _LeftListNode;
		}

		public IDiffGenericNode GetRightTree()
		{
			// The right tree is not cached, because insertions and deletions are always recorded
			// against the left list.
			return GetTree(_rightProvider.GetToRead());
		}

		/// <summary>
		/// Writes pending changes into the left object only when commit is true and something was
		/// accepted; otherwise it returns without touching either provider.
		/// </summary>
		public void Finish(bool commit)
		{
			if (!commit || !IsDirty()) return;

			IObject leftObj = null;
			try
			{
				// Obtained for writing and filled from the table; the finally block hands it back
				// to the object manager with the commit flag even when AssignModifications throws,
				// as long as the object was obtained.
				leftObj = _leftProvider.GetToModify();
				_modifications.AssignModifications(leftObj);
			}
			finally
			{
				if (leftObj != null)
					SystemInstances.ObjectMgr.SetObject(leftObj.MetaObject, commit, this);
			}
		}

		/// <summary>
		/// Routes the check to the provider of the selected node, using the left node when present
		/// and otherwise the right. Nodes built by another provider are therefore judged by that
		/// provider's code.
		/// </summary>
		public bool CanAcceptSingle(IDiffGenericNodePair selection)
		{
			if (selection == null)
			{
				throw new ArgumentNullException("selection");
			}
			// Nothing is selected on either side, so there is nothing to accept.
			if (selection.Left == null && selection.Right == null) return false;

			// Saubere, objekorientierte Lösung: die Implementierung soll von demjenigen
			// ContentProvider stammen, der den zuständigen Knoten geliefert hat.
			// D.h. er ist in der Lage, gültige Selektionen zu erkennen.
			IDiffGenericNode node = selection.Left != null ? selection.Left : selection.Right;
			IDiffGenericNodeWithProvider nodeWithProv = node as IDiffGenericNodeWithProvider;
			IDiffGenericContentProviderBase provider = nodeWithProv.Provider;
			// A node without a provider cannot be accepted.
			if (selection == null || provider == null)
				return false;

			// Wenn der Knoten von diesem Provider stammt, dann ist das einfach:
			if (provider == this)
				return DoCanAcceptSingle(selection);

			// Ansonsten Delegation an den eigentlich zuständigen ContentProvider.
			return provider.CanAcceptSingle(selection);
		}

		/// <summary>
		/// Uses the same routing as CanAcceptSingle; the local path applies a value change.
		/// </summary>
		public bool AcceptSingle(IDiffGenericNodePair selection)
		{
			if (selection == null)
			{
				throw new ArgumentNullException("selection");
			}
			if (selection.Left == null && selection.Right == null) return false;

			// Saubere, objekorientierte Lösung: die Implementierung soll von demjenigen
			// ContentProvider stammen, der den zuständigen Knoten geliefert hat.
			// D.h. er ist in der Lage, gültige Selektionen zu erkennen.
			IDiffGenericNode node = selection.Left != null ? selection.Left : selection.Right;
			IDiffGenericNodeWithProvider nodeWithProv = node as IDiffGenericNodeWithProvider;
			IDiffGenericContentProviderBase provider = nodeWithProv.Provider;

			// Wenn der Knoten von diesem Provider stammt, dann ist das einfach:
			if (provider == this)
				return DoAcceptSingle(selection);

			// Ansonsten Delegation an den eigentlich zuständigen ContentProvider.
			return provider.AcceptSingle(selection);
		}

		public bool IsDirty()
		{
			return _modifications.IsDirty();
		}

		/// <summary>
		/// Only providers that also implement the block-accept interface take part; any other
		/// provider yields false.
		/// </summary>
		public bool CanAcceptBlock(IDiffGenericNodePair selection)
		{
			if (selection == null)
			{
				throw new ArgumentNullException("selection");
			}
			if (selection.Left == null && selection.Right == null) return false;

			// Saubere, objekorientierte Lösung: die Implementierung soll von demjenigen
			// ContentProvider stammen, der den zuständigen Knoten geliefert hat.
			// D.h. er ist in der Lage, gültige Selektionen zu erkennen.
			IDiffGenericNode node = selection.Left != null ? selection.Left : selection.Right;
			IDiffGenericNodeWithProvider nodeWithProv = node as IDiffGenericNodeWithProvider;
			IDiffGenericContentProviderBlockAccept provider = null;
			if (nodeWithProv.Provider is IDiffGenericContentProviderBlockAccept)
			{
				provider = nodeWithProv.Provider as IDiffGenericContentProviderBlockAccept;
			}

			if (selection == null || provider == null)
				return false;

			// Wenn der Knoten von diesem Provider stammt, dann ist das einfach:
			if (provider == this)
				return DoCanAcceptBlock(selection);

			// Ansonsten Delegation an den eigentlich zuständigen ContentProvider.
			return provider.CanAcceptBlock(selection);
		}

		/// <summary>
		/// Returns the node pairs touched by the accept, each with a flag, or null when both sides
		/// of the selection are empty.
		/// </summary>
		public IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> AcceptBlock(IDiffGenericNodePair selection)
		{
			if (selection == null)
			{
				throw new ArgumentNullException("selection");
			}
			if (selection.Left == null && selection.Right == null) return null;

			// Saubere, objekorientierte Lösung: die Implementierung soll von demjenigen
			// ContentProvider stammen, der den zuständigen Knoten geliefert hat.
			// D.h. er ist in der Lage, gültige Selektionen zu erkennen.
			IDiffGenericNode node = selection.Left != null ? selection.Left : selection.Right;
			IDiffGenericNodeWithProvider nodeWithProv = node as IDiffGenericNodeWithProvider;
			IDiffGenericContentProviderBlockAccept provider = null;
			if (nodeWithProv.Provider is IDiffGenericContentProviderBlockAccept)
			{
				provider = nodeWithProv.Provider as IDiffGenericContentProviderBlockAccept;
			}

			// Wenn der Knoten von diesem Provider stammt, dann ist das einfach:
			if (provider == this)
				return DoAcceptBlock(selection);

			// Ansonsten Delegation an den eigentlich zuständigen ContentProvider.
			return provider.AcceptBlock(selection);
		}

		/// <summary>
		/// Chooses by which side is missing. Right only means the conversion exists only on the
		/// right and would be inserted, left only means it would be deleted, and both present means
		/// it would be replaced or changed.
		/// </summary>
		private bool DoCanAcceptBlock(IDiffGenericNodePair singleSelection)
		{
			if (singleSelection.Left == null && singleSelection.Right == null)
				return false;

			if (singleSelection.Left == null)
				return CanInsertBlock(singleSelection.Right);   // A conversion is inserted

			if (singleSelection.Right == null)
				return CanDeleteBlock(singleSelection.Left);    // A conversion is deleted

			return CanModifyBlock(singleSelection.Left, singleSelection.Right);
		}

		/// <summary>
		/// Value accepts are offered only when both sides exist; insertions and deletions go
		/// through block accepts.
		/// </summary>
		private bool DoCanAcceptSingle(IDiffGenericNodePair singleSelection)
		{
			if (singleSelection.Left == null && singleSelection.Right == null)
				return false;

			if (singleSelection.Left == null)
				return false;                   // A conversion is inserted --> not supported

			if (singleSelection.Right == null)
				return false;                   // A conversion is deleted

			return CanModifySingle(singleSelection.Left, singleSelection.Right);
		}

		/// <summary>
		/// Uses the same three-way split as DoCanAcceptBlock, this time performing the change.
		/// </summary>
		private IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> DoAcceptBlock(IDiffGenericNodePair singleSelection)
		{
			if (singleSelection.Left == null)
				return InsertBlock(singleSelection.Right);

			if (singleSelection.Right == null)
				return DeleteBlock(singleSelection.Left);

			if (singleSelection.Left != null && singleSelection.Right != null)
				return ModifyBlock(singleSelection);
			
			return new Dictionary<IDiffGenericNodePair, bool>();
		}

		private bool DoAcceptSingle(IDiffGenericNodePair singleSelection)
		{
			// Climbs from the left node to its enclosing conversion. For conversions whose type
			// uses the second condition setting, single values are not taken over one by one, and
			// the call returns false before changing anything.
			IDiffGenericNodePair paretNodePair = _parentViewer.GetParentNode(singleSelection.Left);
			if (paretNodePair != null)
			{
				while (!(paretNodePair.Left is ConversionDiffNode))
				{
					paretNodePair = _parentViewer.GetParentNode(paretNodePair.Left);
					if (paretNodePair == null) { break; }
				}
				if (paretNodePair != null)
				{
					ConversionDiffNode convDiffNode = paretNodePair.Left as ConversionDiffNode;
					if (convDiffNode.Conversion.ConversionType is IConversionTypeUsesConditionSetting2) return false;
				}
			}

			// Both sides must exist for a value modification.
			if (singleSelection.Left != null && singleSelection.Right != null)
				return ModifySingle(singleSelection);

			return false;
		}

		private IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> ModifyBlock(IDiffGenericNodePair nodes)
		{
			// If the enclosing conversion's type uses the second condition setting, any change
			// inside it replaces the whole conversion. The conversion pair is recorded, the left
			// conversion is deleted and the right one inserted, and only the conversion pair is
			// reported, flagged true.
			IDiffGenericNodePair paretNodePair = _parentViewer.GetParentNode(nodes.Left);
			if (paretNodePair != null)
			{
				while (!(paretNodePair.Left is ConversionDiffNode))
				{
					paretNodePair = _parentViewer.GetParentNode(paretNodePair.Left);
					if (paretNodePair == null) { break;}
				}
				if (paretNodePair != null)
				{
					ConversionDiffNode convDiffNode = paretNodePair.Left as ConversionDiffNode;
					if (convDiffNode.Conversion.ConversionType is IConversionTypeUsesConditionSetting2)
					{
						ConversionNodePair nodePairConv = new ConversionNodePair(paretNodePair.Left, paretNodePair.Right);
						_modifications.AcceptValueModification(nodePairConv);
						DeleteBlock(paretNodePair.Left);
						InsertBlock(paretNodePair.Right);
						return new Dictionary<IDiffGenericNodePair, bool>() { { paretNodePair, true } };
					}
				}
			}

			// A setting pulls in its sibling type pair, and a type node pulls in its sibling
			// setting pair, so both are copied together. The helper records that pair and returns
			// it, or returns null when either side lacks the sibling.
			IDiffGenericNodePair relatedSingleNode = null;
			if (nodes.Left is SingleNodeTypeSetting)
			{
				relatedSingleNode = ModifyConversionType(nodes);
			}
			if (nodes.Left is SingleNodeConversionType)
			{
				relatedSingleNode = ModifyTypeSetting(nodes);
			}
			if (nodes.Left is SingleNodeConditionSetting)
			{
				relatedSingleNode = ModifyConditionType(nodes);
			}
			if (nodes.Left is SingleNodeConditionType)
			{
				relatedSingleNode = ModifyConditionSetting(nodes);
			}

			// Deletion and insertion are recorded against the cached left list, and the selected
			// pair is reported flagged true.
			if (nodes.Left is ConversionDiffNode)  // Modification of a conversion means: the complete conversion will be replaced by its counterpart
			{
				DeleteBlock(nodes.Left);
				InsertBlock(nodes.Right);
				return new Dictionary<IDiffGenericNodePair, bool>() { { nodes, true } };
			}
			else
			{
				// For a plain value change, the selected pair and any related pair are reported
				// with false.
				_modifications.AcceptValueModification(nodes);
				var dic = new Dictionary<IDiffGenericNodePair, bool>();
				dic.Add(nodes, false);
				if (relatedSingleNode != null)
				{
					dic.Add(relatedSingleNode, false);
				}
				return dic;
			}
		}

		/// <summary>
		/// Copies a single value. For setting nodes, the sibling type pair is recorded first, so
		/// the setting and its type change together.
		/// </summary>
		private bool ModifySingle(IDiffGenericNodePair nodes)
		{
			if (nodes.Left is SingleNodeTypeSetting)
			{
				ModifyConversionType(nodes);
			}
			if (nodes.Left is SingleNodeConditionSetting)
			{
				ModifyConditionType(nodes);
			}

			_modifications.AcceptValueModification(nodes);
			return false;
		}

		/// <summary>
		/// Finds the condition-type sibling of a condition-setting node under the same parent pair
		/// on each side, records that pair as a value change and returns it. It returns null if
		/// either side has none, and a side whose parent has a single child is not searched.
		/// </summary>
		private IDiffGenericNodePair ModifyConditionType(IDiffGenericNodePair nodes)
		{
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodes.Left);

			SingleNodeConditionType leftCondTypeNode = null;
			SingleNodeConditionType rightCondTypeNode = null;

			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeConditionType)
					{
						leftCondTypeNode = node as SingleNodeConditionType;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeConditionType)
					{
						rightCondTypeNode = node as SingleNodeConditionType;
						break;
					}
				}
			}
			if (leftCondTypeNode != null && rightCondTypeNode != null)
			{
				var pair = new ConversionNodePair(leftCondTypeNode, rightCondTypeNode);
				_modifications.AcceptValueModification(pair);
				return pair;
			}
			return null;
		}

		/// <summary>
		/// Works in the opposite direction to ModifyConditionType: from a condition-type node it
		/// finds and records the sibling condition-setting pair, using the same search rules.
		/// </summary>
		private IDiffGenericNodePair ModifyConditionSetting(IDiffGenericNodePair nodes)
		{
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodes.Left);

			SingleNodeConditionSetting leftCondTypeSettingNode = null;
			SingleNodeConditionSetting rightCondTypeSettingNode = null;

			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeConditionSetting)
					{
						leftCondTypeSettingNode = node as SingleNodeConditionSetting;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeConditionSetting)
					{
						rightCondTypeSettingNode = node as SingleNodeConditionSetting;
						break;
					}
				}
			}
			if (leftCondTypeSettingNode != null && rightCondTypeSettingNode != null)
			{
				var pair = new ConversionNodePair(leftCondTypeSettingNode, rightCondTypeSettingNode);
				_modifications.AcceptValueModification(pair);
				return pair;
			}
			return null;
		}

		/// <summary>
		/// From a conversion-type node, finds and records the sibling type-setting pair under the
		/// same search rules.
		/// </summary>
		private IDiffGenericNodePair ModifyTypeSetting(IDiffGenericNodePair nodes)
		{
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodes.Left);

			SingleNodeTypeSetting leftTypeSettingNode = null;
			SingleNodeTypeSetting rightTypeSettingNode = null;

			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeTypeSetting)
					{
						leftTypeSettingNode = node as SingleNodeTypeSetting;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeTypeSetting)
					{
						rightTypeSettingNode = node as SingleNodeTypeSetting;
						break;
					}
				}
			}
			if (leftTypeSettingNode != null && rightTypeSettingNode != null)
			{
				var pair = new ConversionNodePair(leftTypeSettingNode, rightTypeSettingNode);
				_modifications.AcceptValueModification(pair);
				return pair;
			}
			return null;
		}

		/// <summary>
		/// From a type-setting node, finds and records the sibling conversion-type pair; only the
		/// first matching child on each side is used.
		/// </summary>
		private IDiffGenericNodePair ModifyConversionType(IDiffGenericNodePair nodes)
		{
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodes.Left);

			SingleNodeConversionType leftConvTypeNode = null;
			SingleNodeConversionType rightConvTypeNode = null;

			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeConversionType)
					{
						leftConvTypeNode = node as SingleNodeConversionType;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeConversionType)
					{
						rightConvTypeNode = node as SingleNodeConversionType;
						break;
					}
				}
			}
			if (leftConvTypeNode != null && rightConvTypeNode != null)
			{
				var pair = new ConversionNodePair(leftConvTypeNode, rightConvTypeNode);
				_modifications.AcceptValueModification(pair);
				return pair;
			}
			return null;
		}

		/// <summary>
		/// Records the removal of a whole conversion from the left list. A child node is first
		/// climbed, via the left side, up to the pair whose left node is a conversion. That loop
		/// does not stop on null, so the node must lie under a conversion. A conversion passed
		/// directly is wrapped in a pair with no right side. Returns that pair flagged true.
		/// </summary>
		private IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> DeleteBlock(IDiffGenericNode nodeToDelete)
		{
			// a conversion is delete
			IDiffGenericNodePair nodePairConv = null;
			if (!(nodeToDelete is ConversionDiffNode))
			{
				nodePairConv = this.ParentViewer.GetParentNode(nodeToDelete);
				while (!(nodePairConv.Left is ConversionDiffNode)) 
				{
					nodePairConv = this.ParentViewer.GetParentNode(nodePairConv.Left);
				}
			}
			IDiffGenericListMemberNode memberNode = null;
			if (nodePairConv != null)
			{
				memberNode = nodePairConv.Left as IDiffGenericListMemberNode;
			}
			else
			{
				nodePairConv = new ConversionNodePair(nodeToDelete, null);
				memberNode = nodeToDelete as IDiffGenericListMemberNode;
			}

			this._modifications.AcceptDeletionFromList(this._LeftListNode, memberNode);
			return new Dictionary<IDiffGenericNodePair, bool>() { { nodePairConv, true } };
		}

		/// <summary>
		/// Mirrors DeleteBlock: climbs via the right side and records the right conversion as
		/// inserted into the left list.
		/// </summary>
		private IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> InsertBlock(IDiffGenericNode nodeToInsert)
		{
			// a conversion is insert
			IDiffGenericNodePair nodePairConv = null;
			if (!(nodeToInsert is ConversionDiffNode))
			{
				nodePairConv = this.ParentViewer.GetParentNode(nodeToInsert);
				while (!(nodePairConv.Right is ConversionDiffNode))
				{
					nodePairConv = this.ParentViewer.GetParentNode(nodePairConv.Right);
				}
			}
			IDiffGenericListMemberNode memberNode = null;
			if (nodePairConv != null)
			{
				memberNode = nodePairConv.Right as IDiffGenericListMemberNode;
			}
			else
			{
				nodePairConv = new ConversionNodePair(null, nodeToInsert);
				memberNode = nodeToInsert as IDiffGenericListMemberNode;
			}
			
			this._modifications.AcceptInsertionToList(this._LeftListNode, memberNode);
			return new Dictionary<IDiffGenericNodePair, bool>() { { nodePairConv, true } };
		}

		/// <summary>
		/// A whole conversion may always be inserted. For a child node, the climb follows the right
		/// side while the left side is missing and stops at the conversion or at the first ancestor
		/// that exists on the left. Example: a conversion present only on the right has an empty
		/// left at every level, so the result is true. A setting missing on the left under a
		/// conversion present on both sides stops at a pair with a left node, so the result is
		/// false.
		/// </summary>
		private bool CanInsertBlock(IDiffGenericNode nodeRight)
		{
			// 1. Fall:					Konvertierung (ConversionDiffNode)
			//							CheckDisplayAttributesType (SingleNodeTypeSetting)
			//							CheckDisplayAttributesType2 (SingleNodeConversionType)
			//							CheckDisplayAttributesCond (SingleNodeConditionSetting)
			//							CheckDisplayAttributesCond2 (SingleNodeConditionType)
			//							ConversionType (ConversionDiffNode)
			//							TypeSetting (SingleNodeTypeSetting)
			//							ConversionType (SingleNodeConversionType) --> aktives Feld (Node in der Liste)
			// 
			// 2. Fall						CheckDisplayAttributesType (SingleNodeTypeSetting)
			//							CheckDisplayAttributesType2 (SingleNodeConversionType)
			//							CheckDisplayAttributesCond (SingleNodeConditionSetting)
			//							CheckDisplayAttributesCond2 (SingleNodeConditionType)
			//							ConversionType (SingleNodeConversionType) --> aktives Feld
			//							TypeSetting (SingleNodeTypeSetting) --> Inaktiv!
			//							ConversionType (SingleNodeConversionType) 

			if(nodeRight is ConversionDiffNode)
			{
				return true;
			}

			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodeRight);
			if (paretNodePair.Left == null)  // alter Knoten gibt es noch nicht (insert)
			{
				while (!(paretNodePair.Right is ConversionDiffNode))
				{
					paretNodePair = this.ParentViewer.GetParentNode(paretNodePair.Right);
					if (paretNodePair.Left != null) { break; }
				}
			}
			// jetzt entspricht "paretNodePair" der Konvertierung; ist Left dieses	Pair	aktiv?
			if (paretNodePair.Left == null) return true;

			return false;  // leftNode muss inaktiv sein, damit rightNode eingefügt werden darf
		}

		/// <summary>
		/// Mirrors CanInsertBlock on the left side: a child may be deleted only when its whole
		/// conversion, and every level up to it, is missing on the right.
		/// </summary>
		private bool CanDeleteBlock(IDiffGenericNode nodeLeft)
		{
			//Einfügen	Left aktiv	RIGHT inaktiv(entweder this.label19 oder RateChange)
			//Löschen	RIGHT inaktiv
			
			if (nodeLeft is ConversionDiffNode)  // Konvertierung wird gelöscht
			{
				return true;
			}

			IDiffGenericNodePair paretNodePairLeft = this.ParentViewer.GetParentNode(nodeLeft);
			if (paretNodePairLeft.Right == null)  
			{
				while (!(paretNodePairLeft.Left is ConversionDiffNode))
				{
					paretNodePairLeft = this.ParentViewer.GetParentNode(paretNodePairLeft.Left);
					if (paretNodePairLeft.Right != null) { break; }
				}
			}
			// jetzt entspricht "paretNodePairLeft" der Konvertierung; ist Left dieses	Pair	aktiv?
			if (paretNodePairLeft.Right == null) return true;

			return false;  // rightNode muss inaktiv sein, damit leftNode gelöscht werden darf
		}

		/// <summary>
		/// For single value copies, a setting qualifies only when the related types already match
		/// on both sides. A type never qualifies on its own, a whole conversion always does, and
		/// anything else never does.
		/// </summary>
		private bool CanModifySingle(IDiffGenericNode nodeLeft, IDiffGenericNode nodeRight)
		{
			if (nodeLeft is SingleNodeTypeSetting)
			{
				return RelatedConversionTypesAreTheSame(nodeLeft, nodeRight);
			}
			if (nodeLeft is SingleNodeConditionSetting)
			{
				return RelatedConditionTypesAreTheSame(nodeLeft, nodeRight);
			}
			if (nodeLeft is SingleNodeConversionType)
			{
				return false;
			}
			if (nodeLeft is SingleNodeConditionType)
			{
				return false;
			}
			if ((nodeLeft is ConversionDiffNode))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// For block modifications, two conversions always qualify, as does any node inside a
		/// conversion whose type uses the second condition setting. A setting qualifies only when
		/// the related types differ, the opposite of CanModifySingle, so it is handled with its
		/// type through ModifyBlock. Type nodes always qualify.
		/// </summary>
		private bool CanModifyBlock(IDiffGenericNode nodeLeft, IDiffGenericNode nodeRight)
		{
			if (nodeLeft is ConversionDiffNode && nodeRight is ConversionDiffNode)
			{
				return true;
			}
			IDiffGenericNodePair paretNodePair = _parentViewer.GetParentNode(nodeLeft);
			if (paretNodePair != null)
			{
				while (!(paretNodePair.Left is ConversionDiffNode))
				{
					paretNodePair = _parentViewer.GetParentNode(paretNodePair.Left);
					if (paretNodePair == null) { break; }
				}
				if (paretNodePair != null)
				{
					ConversionDiffNode convDiffNode = paretNodePair.Left as ConversionDiffNode;
					if (convDiffNode.Conversion.ConversionType is IConversionTypeUsesConditionSetting2)
					{
						return true;
					}
				}
			}
			if (nodeLeft is SingleNodeTypeSetting)
			{
				return !RelatedConversionTypesAreTheSame(nodeLeft, nodeRight);
			}
			if (nodeLeft is SingleNodeConversionType)
			{
				return true;
			}
			if (nodeLeft is SingleNodeConditionSetting)
			{
				return !RelatedConditionTypesAreTheSame(nodeLeft, nodeRight);
			}
			if (nodeLeft is SingleNodeConditionType)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the condition type from the sibling SingleNodeConditionType on each side under the
		/// same parent pair; a side without one keeps the default value.
		/// </summary>
		private bool RelatedConditionTypesAreTheSame(IDiffGenericNode nodeLeft, IDiffGenericNode nodeRight)
		{
			// pair represents comparision of conversion-nodes
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodeLeft);
			ConversionCondition condTypeLeft = default(ConversionCondition);
			ConversionCondition condTypeRight = default(ConversionCondition);
			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeConditionType)
					{
						SingleNodeConditionType selectedNode = node as SingleNodeConditionType;
						condTypeLeft = (ConversionCondition)selectedNode.Value;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeConditionType)
					{
						SingleNodeConditionType selectedNode = node as SingleNodeConditionType;
						condTypeRight = (ConversionCondition)selectedNode.Value;
						break;
					}
				}
			}
			return condTypeLeft == condTypeRight;
		}

		/// <summary>
		/// Compares the sibling conversion types by runtime class only, so two different instances
		/// of the same class count as equal. If either side has no such sibling, the result is
		/// false.
		/// </summary>
		private bool RelatedConversionTypesAreTheSame(IDiffGenericNode nodeLeft, IDiffGenericNode nodeRight)
		{
			// pair represents comparision of conversion-nodes
			IDiffGenericNodePair paretNodePair = this.ParentViewer.GetParentNode(nodeLeft);
			IConversionType convTypeLeft = null;
			IConversionType convTypeRight = null;
			if (paretNodePair.Left.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Left.ChildNodes)
				{
					if (node is SingleNodeConversionType)
					{
						SingleNodeConversionType selectedNode = node as SingleNodeConversionType;
						convTypeLeft = (IConversionType)selectedNode.Value;
						break;
					}
				}
			}
			if (paretNodePair.Right.ChildNodes.Count > 1)
			{
				foreach (IDiffGenericNode node in paretNodePair.Right.ChildNodes)
				{
					if (node is SingleNodeConversionType)
					{
						SingleNodeConversionType selectedNode = node as SingleNodeConversionType;
						convTypeRight = (IConversionType)selectedNode.Value;
						break;
					}
				}
			}
			if (convTypeRight == null || convTypeLeft == null) return false;
			return convTypeLeft.GetType() == convTypeRight.GetType();
		}
		#endregion

		/// <summary>
		/// A thin wrapper over the viewer's parent lookup.
		/// </summary>
		private IDiffGenericNodePair GetParentNode(IDiffGenericNode node)
		{
			return this.ParentViewer.GetParentNode(node);
		}

		/// <summary>
		/// Builds a sentinel root with one ConversionDiffNode per entry in the object's conversion
		/// list; any other kind of object gives an empty root. Each node carries this provider,
		/// which is what lets the accept methods take their local path.
		/// </summary>
		private IDiffGenericNode GetTree(IObject obj)
		{
			SentinelDiffNode treeRoot = new SentinelDiffNode(this);
			if (obj is IUnitConversionObject)
			{
				IUnitConversionObject unitConversionObject = obj as IUnitConversionObject;
				foreach (IUnitConversionBase uc in unitConversionObject.ConversionList)
				{
					treeRoot.AddChild(new ConversionDiffNode(this, uc));
				}
			}
			return treeRoot;
		}

	}
}
