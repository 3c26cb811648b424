/*
 * Connects the object manager to node-based callers for one project. The constructor turns the
 * manager's object events into node events and drops those of other projects. CopyToStream writes
 * the chosen nodes, with their descendants if asked, as pairs of meta object and content to an XML
 * archive. PasteFromStream reads such pairs back and adds each as a new object with a fresh guid,
 * keeping the copied parent links through a guid map. Remove deletes nodes shallowest first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ObjectManager
{
    /// <summary>
    /// The structured view of a project: its objects as nodes, the object manager's events as node
    /// events, and the copy/paste streams of nodes (an archive of the objects, parents first, each as
    /// its description and its content). The object manager makes one for each project.
    /// </summary>
    [TypeGuid("{5E0C7B3A-94D1-4F6E-8A27-C3B1D9E04F58}")]
    class StructuredView : IStructuredView
    {
        /// <summary>
        /// The filter for every event handler and the project that all lookups go to.
        /// </summary>
        private readonly int _nProjectHandle;

        public StructuredView(int nProjectHandle)
        {
            _nProjectHandle = nProjectHandle;
            IObjectManager om = SystemInstances.ObjectMgr;
            om.ObjectAdded += (s, e) => Raise(NodeAdded, e, new SVNode(e.ProjectHandle, e.ObjectGuid));
            // The removed object can no longer be looked up, so its node is built from the stub
            // that the event carries.
            om.ObjectRemoved += (s, e) => Raise(NodeRemoved, e, new SVNode(e.ProjectHandle, e.MetaObject));
            om.ObjectLoaded += (s, e) => Raise(NodeLoaded, e, new SVNode(e.ProjectHandle, e.ObjectGuid));
            om.ObjectModified += (s, e) =>
            {
                if (e.ProjectHandle == _nProjectHandle)
                    NodeModified?.Invoke(this, new SVNodeModifiedEventArgs(new SVNode(e.ProjectHandle, e.ObjectGuid)));
            };
            ((Core.Objects.ObjectManager)om).ObjectMoved += (s, e) =>
            {
                if (e.ProjectHandle == _nProjectHandle)
                    NodeMoved?.Invoke(this, new SVNodeMovedEventArgs(new SVNode(e.ProjectHandle, e.ObjectGuid)));
            };
        }

        /// <summary>
        /// The event's current handlers are read each time a manager event fires, so a handler
        /// added after construction is still reached.
        /// </summary>
        private void Raise(SVNodeEventHandler handler, ObjectEventArgs e, ISVNode node)
        {
            if (e.ProjectHandle == _nProjectHandle)
                handler?.Invoke(this, new SVNodeEventArgs(node));
        }

        public event SVNodeEventHandler NodeAdded;

        public event SVNodeEventHandler NodeRemoved;

        public event SVNodeEventHandler NodeLoaded;

        public event SVNodeModifiedEventHandler NodeModified;

        public event SVNodeMovedEventHandler NodeMoved;

        /// <summary>Not raised: a rename comes as a modification (NodeModified).</summary>
        public event SVNodeRenamedEventHandler NodeRenamed;

        /// <summary>
        /// Null when the guid is not an object of this project.
        /// </summary>
        public ISVNode GetNode(Guid objectGuid) => SystemInstances.ObjectMgr.ExistsObject(_nProjectHandle, objectGuid) ? new SVNode(_nProjectHandle, objectGuid) : null;

        public ISVNode[] Children => SystemInstances.ObjectMgr.GetAllObjects(_nProjectHandle)
            .Where(g => SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, g).ParentObjectGuid == Guid.Empty).Select(g => (ISVNode)new SVNode(_nProjectHandle, g)).ToArray();

        /// <summary>The nodes with those below them, parents first; a node below another given one comes once, with it.</summary>
        private LList<ISVNode> WithSubNodes(ISVNode[] nodes, bool bRecursive)
        {
            // The guids put in the result so far; checking ancestors against it drops nodes that
            // are already covered, and Add returning false drops duplicates.
            LList<ISVNode> all = new LList<ISVNode>();
            HashSet<Guid> taken = new HashSet<Guid>();
            // The ancestor check only sees ancestors handled earlier, which is what the level sort
            // is for. Example: given B and its parent A, A is taken first and B is then skipped,
            // in either mode.
            foreach (ISVNode node in StableSortSVNodeComparer.Sort(nodes, new NodeLevelComparer()))
            {
                bool bBelowTaken = false;
                for (ISVNode parent = node.Parent; parent != null && !bBelowTaken; parent = parent.Parent)
                    bBelowTaken = taken.Contains(parent.ObjectGuid);
                if (bBelowTaken || !taken.Add(node.ObjectGuid))
                    continue;
                all.Add(node);
                if (bRecursive)
                    foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(_nProjectHandle).Where(g => g != node.ObjectGuid && IsBelow(g, node.ObjectGuid)))
                        if (taken.Add(guid))
                            all.Add(new SVNode(_nProjectHandle, guid));
            }
            return all;
        }

        private bool IsBelow(Guid objectGuid, Guid ancestorGuid)
        {
            // Walks upward starting from the object itself, so it returns true when both guids are
            // equal.
            for (Guid guid = objectGuid; guid != Guid.Empty; guid = SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, guid).ParentObjectGuid)
                if (guid == ancestorGuid)
                    return true;
            return false;
        }

        public void CopyToStream(ISVNode[] nodes, Stream stream, bool bRecursive)
        {
            if (nodes == null)
                throw new ArgumentNullException(nameof(nodes));
            // Two entries per node, meta object then content; PasteFromStream reads them back in
            // these pairs.
            ArrayList entries = new ArrayList();
            foreach (ISVNode node in WithSubNodes(nodes, bRecursive))
            {
                IMetaObject mo = node.GetObjectToRead();
                entries.Add(mo);
                entries.Add(mo.Object);
            }
            XmlArchiveWriter writer = new XmlArchiveWriter();
            writer.Initialize(stream, Encoding.UTF8);
            writer.Save(entries);
        }

        public void PasteFromStream(ISVNode destination, Stream stream, ArrayList pastedObjects, ISVNode insertBefore)
        {
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(stream);
            IList entries = reader.Load() as IList;
            // An odd count cannot be split into pairs of meta object and content.
            if (entries == null || entries.Count % 2 != 0)
                throw new FormatException("The stream holds no copied objects.");
            IObjectManager om = SystemInstances.ObjectMgr;
            // With no list from the caller, the results go to a list that nothing reads.
            PastedObjectList pasted = new PastedObjectList(pastedObjects ?? new ArrayList());
            // Maps each copied guid to its new guid. An entry whose copied parent is already in
            // the map is added under that new parent; any other entry goes to the destination.
            Dictionary<Guid, Guid> newGuids = new Dictionary<Guid, Guid>();
            Guid destinationGuid = destination != null ? destination.ObjectGuid : Guid.Empty;
            // With insertBefore, the top entries start at its index; otherwise -1 appends them.
            int nIndex = insertBefore != null ? insertBefore.Index : -1;
            // The whole paste is one compound action, so that the views sort once at its end.
            IUndoManager undo = om.GetUndoManager(_nProjectHandle);
            undo.BeginCompoundAction("Paste");
            // The finally closes the compound action even when a cast or an add throws.
            try
            {
                for (int i = 0; i < entries.Count; i += 2)
                {
                    IMetaObjectStub copied = (IMetaObjectStub)entries[i];
                    Guid parentGuid;
                    bool bTop = !newGuids.TryGetValue(copied.ParentObjectGuid, out parentGuid);
                    Guid newGuid = Guid.NewGuid();
                    // An object pasted below the destination gets a name unique among its siblings there, as an added one does.
                    string stName = copied.Name;
                    if (bTop)
                    {
                        // The sibling names are read afresh for each top entry, so objects pasted
                        // earlier count too. Example: with Motor and Motor_1 present, a copied
                        // Motor is named Motor_2; the comparison ignores case.
                        HashSet<string> names = new HashSet<string>((destination != null ? destination.Children : Children).Select(n => n.GetMetaObjectStub().Name), StringComparer.OrdinalIgnoreCase);
                        for (int n = 1; names.Contains(stName); n++)
                            stName = copied.Name + "_" + n;
                    }
                    om.AddObject(_nProjectHandle, bTop ? destinationGuid : parentGuid, newGuid, (IObject)entries[i + 1], stName, bTop ? nIndex : -1);
                    // Moves the index past the object just inserted, so the next top entry lands
                    // after it and the copied order is kept.
                    if (bTop && nIndex >= 0)
                        nIndex++;
                    newGuids[copied.ObjectGuid] = newGuid;
                    pasted.Add(new PastedObject(newGuid, copied.ObjectGuid, stName, (IObject)entries[i + 1]));
                }
            }
            finally
            {
                undo.EndCompoundAction();
            }
        }

        public void Remove(ISVNode[] nodes)
        {
            // Each node is checked before removal, so a node that is already gone, for example
            // through an earlier removal in this loop, is skipped.
            foreach (ISVNode node in StableSortSVNodeComparer.Sort(nodes, new NodeLevelComparer()))
                if (SystemInstances.ObjectMgr.ExistsObject(_nProjectHandle, node.ObjectGuid))
                    SystemInstances.ObjectMgr.RemoveObject(_nProjectHandle, node.ObjectGuid);
        }
    }
}
