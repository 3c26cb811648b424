/*
 * Keeps a version control selection consistent, so that added or modified visualization objects
 * and the global text list and image pool objects linked to them are selected or deselected
 * together. For add and check actions, the selection set and then the deselection set are each
 * scanned into a fresh tracker that records which of those object kinds they contain. A walk over
 * the whole virtual project tree then asks the tracker, for each added or modified object node,
 * whether it must join the same action, and yields a required change naming the causing node and a
 * reason. When the language model has no pool objects, the tracker is split per nearest parent
 * object, so only objects under the same parent pull each other in.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.RevisionControlHooks;
using Strings = PELTELOR.ElreVia.VisualObject.ObjectResources.Strings;
using System.Diagnostics;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.ImagePool;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Hook that turns the user's and other hooks' pending choices into extra selection or
	/// deselection requests; other actions pass through untouched.
	/// </summary>
	[TypeGuid("{D94A587F-D72A-4C04-876E-8F5E7F096AB3}")]
	public class VersionControlCustomization : IRcsSelectionVerificationHook
	{
		public void VerifySelection(IRcsSelectionVerificationArgs args)
		{
			if (args.Action == RcsSelectionVerificationAction.AddObject
				|| args.Action == RcsSelectionVerificationAction.Check)
			{
				// Requests from other hooks are scanned along with the user's, so objects pulled
				// in by them also pull in their own dependencies.
				IEnumerable<IRcsVirtualProjectNode> changeSet = args.UserWantsToSelect.Concat(args.HooksWantToSelect);
				foreach (RequiredChange change in HandleChangeSet(args, changeSet))
				{
					args.RequestSelection(change.NecessaryNode, change.CausingNode, change.Reason);
				}
				// The deselection pass gets its own tracker from HandleChangeSet, so flags set by
				// the selection pass do not carry over.
				changeSet = args.UserWantsToDeSelect.Concat(args.HooksWantToDeSelect);
				foreach (RequiredChange change in HandleChangeSet(args, changeSet))
				{
					args.RequestDeSelection(change.NecessaryNode, change.CausingNode, change.Reason);
				}
			}
		}

		/// <summary>
		/// The change set is scanned eagerly when this is called, but the returned tree walk runs
		/// lazily while the caller enumerates it and issues requests.
		/// </summary>
		private IEnumerable<RequiredChange> HandleChangeSet(IRcsSelectionVerificationArgs args, IEnumerable<IRcsVirtualProjectNode> changeSet)
		{
            Debug.Assert(args != null, "args != null");
            Debug.Assert(changeSet != null, "changeSet != null");

			ISelectionModificationInfo modInfo;
			// With no pool objects, dependencies are tracked per parent object instead of once for
			// the whole project.
			if (LanguageModelUtils.NoPoolObjects)
			{
				modInfo = new SelectionModificationNoPoolObjects();
			}
			else
			{
				modInfo = new SelectionModificationInfoStd();
			}
			foreach (IRcsVirtualProjectNode node in changeSet)
			{
				if (IsRelevantObjectNode(node))
				{
					IRcsVirtualObjectNode objNode = node as IRcsVirtualObjectNode;
					Debug.Assert(objNode != null, "objNode != null");
					IPSNode psNode = RcsUtils.GetPSNode(objNode);
					// IsAssignableFrom also matches derived types; the first matching branch wins,
					// so a type matching several interfaces is classified only once.
					if (typeof(IGlobalTextListObject).IsAssignableFrom(psNode.ObjectType))
					{
						modInfo.SetGlobalTextListContained(objNode);
					}
					else if (typeof(IGlobalImagePoolObject).IsAssignableFrom(psNode.ObjectType))
					{
						modInfo.SetGlobalImagePoolContained(objNode);
					}
					else if (typeof(IVisualObject).IsAssignableFrom(psNode.ObjectType))
					{
						modInfo.SetGlobalObjectsNecessary(objNode);
					}
				}
			}
			// The walk starts at the root, so nodes outside the change set can be requested, for
			// example a modified text list needed by a changed visualization.
			return CollectNecessaryObjects(args.VirtualProject.RootNode, modInfo);
		}

		/// <summary>
		/// Depth first: a node's own requirement is yielded before those of its children.
		/// </summary>
		private IEnumerable<RequiredChange> CollectNecessaryObjects(IRcsVirtualProjectNode node, ISelectionModificationInfo modificationInfo)
		{
            Debug.Assert(node != null, "node != null");
            Debug.Assert(modificationInfo != null, "modificationInfo != null");

			if (IsRelevantObjectNode(node))
			{
				IRcsVirtualObjectNode objNode = (IRcsVirtualObjectNode)node;
				IPSNode psNode = RcsUtils.GetPSNode(objNode);
				// Example: change set holds only visualization V and text list T is modified;
				// SetGlobalObjectsNecessary(V) made the text list flag true, so T is yielded with
				// V as cause.
				if (typeof(IGlobalTextListObject).IsAssignableFrom(psNode.ObjectType)
					&& modificationInfo.GlobalTextListNecessary(objNode))
				{
					yield return new RequiredChange(objNode, modificationInfo.GlobalObjectsCausingNode(objNode), Strings.VisuGlobalTextListSelectionVerificationHook);
				}
				else if (typeof(IVisualObject).IsAssignableFrom(psNode.ObjectType)
					&& modificationInfo.VisuNecessary(objNode))
				{
					yield return new RequiredChange(objNode, modificationInfo.VisusCausingNode(objNode), modificationInfo.VisuCausingReason(objNode));
				}
				else if (typeof(IGlobalImagePoolObject).IsAssignableFrom(psNode.ObjectType)
					&& modificationInfo.GlobalImagePoolNecessary(objNode))
				{
					yield return new RequiredChange(objNode, modificationInfo.GlobalObjectsCausingNode(objNode), Strings.VisuGlobalImagePoolSelectionVerificationHook);
				}
			}
			foreach (IRcsVirtualProjectNode child in node.ChildNodes)
			{
				foreach (RequiredChange childRequirement in CollectNecessaryObjects(child, modificationInfo))
				{
					yield return childRequirement;
				}
			}
		}

		/// <summary>
		/// Only added or content-modified object nodes count; unchanged nodes are never requested
		/// and never trigger requests.
		/// </summary>
		private bool IsRelevantObjectNode(IRcsVirtualProjectNode node)
		{
			Debug.Assert(node != null, "node != null");
			return node.IsObjectNode && (node.IsAdded || node.HasModifiedContent);
		}

		/// <summary>
		/// Collects facts from the change set first (Set methods), then answers per-node questions
		/// during the tree walk.
		/// </summary>
		private interface ISelectionModificationInfo
		{
			bool GlobalTextListNecessary(IRcsVirtualObjectNode gtlNode);
			bool GlobalImagePoolNecessary(IRcsVirtualObjectNode gipNode);
			bool VisuNecessary(IRcsVirtualObjectNode visuNode);
			IRcsVirtualObjectNode VisusCausingNode(IRcsVirtualObjectNode visuNode);
			string VisuCausingReason(IRcsVirtualObjectNode visuNode);
			IRcsVirtualObjectNode GlobalObjectsCausingNode(IRcsVirtualObjectNode globalObjNode);
			void SetGlobalObjectsNecessary(IRcsVirtualObjectNode caller);
			void SetGlobalTextListContained(IRcsVirtualObjectNode caller);
			void SetGlobalImagePoolContained(IRcsVirtualObjectNode caller);
		}

		/// <summary>
		/// Text list and image pool flags are tri-state: unset means no visualization needs them,
		/// true means a changed visualization does, false means the object is already in the change
		/// set.
		/// </summary>
		private class SelectionModificationInfoStd : ISelectionModificationInfo
		{
			public bool GlobalTextListNecessary(IRcsVirtualObjectNode gtlNode)
			{
				return _gtlNecessary.HasValue && _gtlNecessary.Value;
			}

			public bool GlobalImagePoolNecessary(IRcsVirtualObjectNode gipNode)
			{
				return _gipNecessary.HasValue && _gipNecessary.Value;
			}

			public bool VisuNecessary(IRcsVirtualObjectNode visuNode)
			{
				// Every setter of _visuCausingNode also sets _visuReason, so a non-null cause
				// always comes with a reason.
				Debug.Assert(_visuCausingNode == null || _visuReason != null, "_visuCausingNode == null || _visuReason != null");
				return _visuCausingNode != null;
			}

			public IRcsVirtualObjectNode VisusCausingNode(IRcsVirtualObjectNode visuNode)
			{
				return _visuCausingNode;
			}

			public string VisuCausingReason(IRcsVirtualObjectNode visuNode)
			{
				return _visuReason;
			}

			public IRcsVirtualObjectNode GlobalObjectsCausingNode(IRcsVirtualObjectNode visuNode)
			{
				return _globalsCausingNode;
			}

			public void SetGlobalObjectsNecessary(IRcsVirtualObjectNode caller)
			{
                Debug.Assert(caller != null, "caller != null");
				// Only an unset flag becomes true, so a global object already found in the change
				// set stays unrequested whichever order the nodes arrive in.
				if (!_gtlNecessary.HasValue)
				{
					_gtlNecessary = true;
				}
				if (!_gipNecessary.HasValue)
				{
					_gipNecessary = true;
				}
				// The cause reported for text list and image pool requests is the last
				// visualization scanned.
				_globalsCausingNode = caller;
			}

			public void SetGlobalTextListContained(IRcsVirtualObjectNode caller)
			{
                Debug.Assert(caller != null, "caller != null");
				// Unconditionally false, overriding an earlier true, since this text list is
				// already part of the action.
				_gtlNecessary = false;
				if (_visuCausingNode == null)
				{
					// The first global object found stays the cause for every visualization
					// request, while the reason below follows the last one set.
					_visuCausingNode = caller;
				}
				_visuReason = Strings.VisuGlobalTextListSelectionVerificationHook;
			}

			public void SetGlobalImagePoolContained(IRcsVirtualObjectNode caller)
			{
				Debug.Assert(caller != null, "caller != null");
				_gipNecessary = false;
				if (_visuCausingNode == null)
				{
					_visuCausingNode = caller;
				}
				_visuReason = Strings.VisuGlobalImagePoolSelectionVerificationHook;
			}

			private IRcsVirtualObjectNode _visuCausingNode;
			private IRcsVirtualObjectNode _globalsCausingNode;
			private bool? _gtlNecessary;
			private bool? _gipNecessary;
			private string _visuReason;
		}

		/// <summary>
		/// Delegates each call to a SelectionModificationInfoStd chosen by the node's nearest
		/// parent object, so flags from one parent never affect another.
		/// </summary>
		private class SelectionModificationNoPoolObjects : ISelectionModificationInfo
		{
			public bool GlobalTextListNecessary(IRcsVirtualObjectNode gtlNode)
			{
				return Entry(gtlNode).GlobalTextListNecessary(gtlNode);
			}

			public bool GlobalImagePoolNecessary(IRcsVirtualObjectNode gipNode)
			{
				return Entry(gipNode).GlobalImagePoolNecessary(gipNode);
			}

			public bool VisuNecessary(IRcsVirtualObjectNode visuNode)
			{
				return Entry(visuNode).VisuNecessary(visuNode);
			}

			public IRcsVirtualObjectNode VisusCausingNode(IRcsVirtualObjectNode visuNode)
			{
				return Entry(visuNode).VisusCausingNode(visuNode);
			}

			public string VisuCausingReason(IRcsVirtualObjectNode visuNode)
			{
				return Entry(visuNode).VisuCausingReason(visuNode);
			}

			public IRcsVirtualObjectNode GlobalObjectsCausingNode(IRcsVirtualObjectNode objNode)
			{
				return Entry(objNode).GlobalObjectsCausingNode(objNode);
			}

			public void SetGlobalObjectsNecessary(IRcsVirtualObjectNode caller)
			{
				Entry(caller).SetGlobalObjectsNecessary(caller);
			}

			public void SetGlobalTextListContained(IRcsVirtualObjectNode caller)
			{
				Entry(caller).SetGlobalTextListContained(caller);
			}

			public void SetGlobalImagePoolContained(IRcsVirtualObjectNode caller)
			{
				Entry(caller).SetGlobalImagePoolContained(caller);
			}


			private Dictionary<Guid, SelectionModificationInfoStd> _parentGuid2Modification = new Dictionary<Guid, SelectionModificationInfoStd>();

			/// <summary>
			/// Creates a tracker on first use; querying a parent never seen during the scan yields
			/// a fresh one whose answers are all false.
			/// </summary>
			private SelectionModificationInfoStd Entry(IRcsVirtualObjectNode node)
			{
				Debug.Assert(node != null, "node != null");
				IRcsVirtualObjectNode parent = RcsUtils.GetParentObjectNode(node);
				// Nodes with no parent object share the Guid.Empty bucket.
				Guid guid = parent != null ? parent.ObjectGuid : Guid.Empty;
				SelectionModificationInfoStd inf;
				if (!_parentGuid2Modification.TryGetValue(guid, out inf))
				{
					inf = new SelectionModificationInfoStd();
					_parentGuid2Modification.Add(guid, inf);
				}
				return inf;
			}
		}

		/// <summary>
		/// One request produced by the walk: the node to add to or remove from the action, the node
		/// that made it necessary, and the message shown.
		/// </summary>
		private class RequiredChange
		{
			internal RequiredChange(IRcsVirtualObjectNode necessaryNode, IRcsVirtualObjectNode causingNode, string reason)
			{
				Debug.Assert(necessaryNode != null, "necessaryNode != null");
				Debug.Assert(causingNode != null, "causingNode != null");
				Debug.Assert(!string.IsNullOrEmpty(reason), "!string.IsNullOrEmpty(reason)");

				_necessaryNode = necessaryNode;
				_causingNode = causingNode;
				_reason = reason;
			}

			internal IRcsVirtualObjectNode NecessaryNode
			{
				get { return _necessaryNode; }
			}

			internal IRcsVirtualObjectNode CausingNode
			{
				get { return _causingNode; }
			}

			internal string Reason
			{
				get { return _reason; }
			}

			private IRcsVirtualObjectNode _necessaryNode;
			private IRcsVirtualObjectNode _causingNode;
			private string _reason;
		}
	}

	/// <summary>
	/// Helpers that map version control nodes to project structure nodes and parent objects.
	/// </summary>
	internal static class RcsUtils
	{
		internal static IPSNode GetPSNode(IRcsVirtualObjectNode objNode)
		{
            Debug.Assert(objNode != null, "objNode != null");
			IObjectManager8 objMgr8 = SystemInstances.ObjectMgr as IObjectManager8;
            Debug.Assert(objMgr8 != null, "objMgr8 != null");
			// The project structure is looked up through the node's project handle, so nodes from
			// different projects resolve in their own structures.
			IProjectStructure ps = objMgr8.GetProjectStructure(((IRcsVirtualProjectNode)objNode).ProjectHandle);
			Debug.Assert(ps != null, "ps != null");
			IPSNode node = ps.FindNode(objNode.ObjectGuid, true);
            Debug.Assert(node != null, "node != null");
			return node;
		}

		internal static IRcsVirtualObjectNode GetParentObjectNode(IRcsVirtualObjectNode objNode)
		{
            Debug.Assert(objNode != null, "objNode != null");
			IRcsVirtualProjectNode parent = ((IRcsVirtualProjectNode)objNode).ParentNode;
			// Climbs past non-object nodes; returns null if the root is reached without finding an
			// object node.
			while (parent != null && !parent.IsObjectNode)
			{
				parent = parent.ParentNode;
			}
			return parent as IRcsVirtualObjectNode;
		}
	}

}
