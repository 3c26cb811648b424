// Stand-in for the IDE platform: the base of the storable objects; the archives store the fields
// marked [DefaultSerialization] and call AfterDeserialize once an object is read. As an object property it
// names those fields to the serializer (SerializableValueNames) and reads and sets them by name.
using System.IO;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.Core.Objects
{
    public abstract class GenericObject2 : GenericObject, System.ICloneable
    {
        /// <summary>The meta object that holds this object in a project, when it is the content of one.</summary>
        public IMetaObject MetaObject { get; set; }

        /// <summary>Whether the user may rename the object; yes unless the object says otherwise.</summary>
        public virtual bool CanRename
        {
            get { return true; }
        }

        private IUniqueIdGenerator _idGen;

        /// <summary>One generator for the object, made on first use (not stored).</summary>
        public virtual IUniqueIdGenerator UniqueIdGenerator
        {
            get { return _idGen ?? (_idGen = new UniqueIdGenerator()); }
        }

        public virtual void AfterDeserialize()
        {
        }

        /// <summary>How the archive stores the generic collection of the value named; null: as the archive chooses.</summary>
        public virtual GenericCollectionSerializationMode? GetGenericCollectionSerializationMode(string valueName, IArchiveVersionInfo info, bool forceLegacy, IArchiveReporter reporter)
        {
            return null;
        }

        public virtual void BeforeSerialize()
        {
        }

        public virtual string[] SerializableValueNames
        {
            get { return XmlArchive.StoredFields(GetType()).Select(f => f.Key).ToArray(); }
        }

        public virtual object GetSerializableValue(string stValueName)
        {
            return XmlArchive.StoredFields(GetType()).First(f => f.Key == stValueName).Value.GetValue(this);
        }

        public virtual void SetSerializableValue(string stValueName, object value)
        {
            XmlArchive.StoredFields(GetType()).First(f => f.Key == stValueName).Value.SetValue(this, value);
        }

        /// <summary>0 for an object of the same type whose stored fields hold equal values.</summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
                return 1;
            return SerializableValueNames.All(n => Equals(GetSerializableValue(n), ((GenericObject2)obj).GetSerializableValue(n))) ? 0 : 1;
        }

        /// <summary>A deep copy: the stored fields written to an archive and read back.</summary>
        public virtual object Clone()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(this);
                stream.Position = 0;
                XmlArchiveReader reader = new XmlArchiveReader();
                reader.Initialize(stream);
                return reader.Load();
            }
        }
    }
}
