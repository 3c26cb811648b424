// Stand-in for the IDE platform: the base of the storable objects; the archives store the fields
// marked [DefaultSerialization] and call AfterDeserialize once an object is read.
using System.IO;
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
