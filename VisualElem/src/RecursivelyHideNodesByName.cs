/*
 * Tracks which node names are hidden while a type-node tree is walked, with names matched without
 * regard to case. Names from the element identification's "HideChildByName" attribute, split on
 * '|', are fixed at construction and hide their complete subtree. Names from a type node's own
 * attribute are reference-counted: PushIfNeeded on entering the node and PopIfNeeded on leaving it
 * must be paired for the same node. IsHidden checks both sets.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisualElemRepository;

namespace PELTELOR.ElreVia.VisualElem
{
	internal class RecursivelyHideNodesByName
	{
		IVisualElemTargetConstraint[] _targetConstraints;

		/// <summary>
		/// Holds a count per name, so nested nodes that hide the same name keep it hidden until
		/// each one pops; two pushes of a name give 2, and one pop leaves 1.
		/// </summary>
		Dictionary<string, int> _dictRecursivelyHiddenNodes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		Dictionary<string, int> _dictRecursivelyHiddenNodesCompleteSubTree = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		IVisualElementIdentification5 _veIdent;

		public RecursivelyHideNodesByName(IVisualElemTargetConstraint[] targetConstraints, IVisualElementIdentification5 veIdent)
		{
			_targetConstraints = targetConstraints;
			_veIdent = veIdent;

			// These names get a fixed value of 1 and are never popped, so they stay hidden for the
			// object's lifetime.
			if (_veIdent != null && _veIdent.HasAttribute("HideChildByName"))
			{
				string s = _veIdent.GetAttributeValue("HideChildByName");
				if (!string.IsNullOrEmpty(s))
				{
					string[] stItems = s.Split('|');
					foreach (string stItem in stItems)
					{
						_dictRecursivelyHiddenNodesCompleteSubTree[stItem] = 1;
					}
				}
			}
		}

		public bool Empty
		{
			get
			{
				return (_dictRecursivelyHiddenNodes.Count == 0) && (_dictRecursivelyHiddenNodesCompleteSubTree.Count == 0);
			}
		}

		public bool IsHidden(string stNode, out bool bHideCompleteSubTree)
		{
			bHideCompleteSubTree = false;
			if (string.IsNullOrEmpty(stNode))
			{
				return false;
			}

			// Only constructor-supplied names report a complete-subtree hide, even when the same
			// name is also counted.
			if (_dictRecursivelyHiddenNodesCompleteSubTree.ContainsKey(stNode))
			{
				bHideCompleteSubTree = true;
			}
			return
				_dictRecursivelyHiddenNodes.ContainsKey(stNode)
				||
				_dictRecursivelyHiddenNodesCompleteSubTree.ContainsKey(stNode);
		}

		public void PushIfNeeded(ITypeNode tn)
		{
			if (tn == null)
			{
				return;
			}
			if (tn.Attributes.HasAttribute("HideChildByName"))
			{
				string s = tn.Attributes.GetAttributeValue("HideChildByName");
				if (string.IsNullOrEmpty(s))
				{
					return;
				}

				string[] stItems = s.Split('|');

				// If any item equals the name of an active constraint (case-sensitive here), the
				// whole attribute is skipped and none of its items are pushed.
				if (_targetConstraints != null)
				{
					foreach (string stItem in stItems)
					{
						foreach (IVisualElemTargetConstraint tc in _targetConstraints)
						{
							if (tc.Active)
							{
								if (stItem.Equals(tc.Name))
								{
									return;
								}
							}
						}
					}
				}
				foreach (string stItem in stItems)
				{
					Push(stItem);
				}
			}
		}

		public void PopIfNeeded(ITypeNode tn)
		{
			if (tn == null)
			{
				return;
			}
			if (tn.Attributes.HasAttribute("HideChildByName"))
			{
				string s = tn.Attributes.GetAttributeValue("HideChildByName");
				if (string.IsNullOrEmpty(s))
				{
					return;
				}

				string[] stItems = s.Split('|');
				// The same skip rule as the push keeps the counts balanced, as long as each
				// constraint's Active flag stays unchanged between the paired calls.
				if (_targetConstraints != null)
				{
					foreach (string stItem in stItems)
					{
						foreach (IVisualElemTargetConstraint tc in _targetConstraints)
						{
							if (tc.Active)
							{
								if (stItem.Equals(tc.Name))
								{
									return;
								}
							}
						}
					}
				}
				foreach (string stItem in stItems)
				{
					Pop(stItem);
				}
			}
		}

		public void Push(string stNode)
		{
			int i2;

			if (string.IsNullOrEmpty(stNode))
			{
				return;
			}
			if (_dictRecursivelyHiddenNodes.TryGetValue(stNode, out i2))
			{
				_dictRecursivelyHiddenNodes[stNode] = i2 + 1;
			}
			else
			{
				_dictRecursivelyHiddenNodes[stNode] = 1;
			}
		}

		public void Pop(string stNode)
		{
			if (string.IsNullOrEmpty(stNode))
			{
				return;
			}
			// The name must have been pushed earlier; the dictionary indexer throws
			// KeyNotFoundException otherwise.
			int i2 = (int)_dictRecursivelyHiddenNodes[stNode];
			if (i2 == 1)
			{
				// Removing the entry at a count of 1, instead of storing 0, lets IsHidden and
				// Empty treat the name as no longer hidden.
				_dictRecursivelyHiddenNodes.Remove(stNode);
			}
			else
			{
				_dictRecursivelyHiddenNodes[stNode] = i2 - 1;
			}
		}
	}
};
