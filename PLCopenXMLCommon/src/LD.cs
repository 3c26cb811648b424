using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ELREVIA.PLCopenXMLCommon
{
    /// <summary>Hands out the local ids of the elements of a body and keeps the elements, each with its branch.</summary>
    public class UniqueIdGenerator
    {
        private ulong _nLast;
        private readonly List<KeyValuePair<GraphicalObjectBase, ulong>> _objects = new List<KeyValuePair<GraphicalObjectBase, ulong>>();

        public UniqueIdGenerator(ulong nFirstFree)
        {
            _nLast = nFirstFree - 1;
        }

        /// <summary>The next local id (a uint, so that it fits both the signed and the unsigned ids of the callers).</summary>
        public uint GetNextLocalId()
        {
            return (uint)++_nLast;
        }

        public void Add(GraphicalObjectBase gob, ulong nBranchId)
        {
            _objects.Add(new KeyValuePair<GraphicalObjectBase, ulong>(gob, nBranchId));
        }

        /// <summary>The elements in the order they were added.</summary>
        public IEnumerable<GraphicalObjectBase> Objects
        {
            get
            {
                foreach (var entry in _objects)
                    yield return entry.Key;
            }
        }
    }

    /// <summary>A Ladder Diagram body (PLCopen "LD") of an implementation object: its elements, written in the order they were made.</summary>
    public class LD
    {
        public LD(IEmbeddedObject implObj, ulong nFirstFreeLocalId)
        {
            _implObj = implObj;
            UniqueIdGenerator = new UniqueIdGenerator(nFirstFreeLocalId);
        }

        /// <summary>The implementation object whose body this is.</summary>
        public readonly IEmbeddedObject _implObj;

        public UniqueIdGenerator UniqueIdGenerator { get; }

        /// <summary>The elements read from a body (an export keeps its own in the UniqueIdGenerator).</summary>
        public readonly List<GraphicalObjectBase> _objects = new List<GraphicalObjectBase>();

        public void WriteXml(XmlWriter w, IEnumerable<GraphicalObjectBase> leading)
        {
            w.WriteStartElement("LD");
            foreach (GraphicalObjectBase gob in leading)
                gob.WriteXml(w);
            foreach (GraphicalObjectBase gob in UniqueIdGenerator.Objects)
                gob.WriteXml(w);
            w.WriteEndElement();
        }
    }
}
