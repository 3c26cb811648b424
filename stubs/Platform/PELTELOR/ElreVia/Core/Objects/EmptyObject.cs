// Stand-in for the IDE platform: an object that stands in a compiled library for one whose content is not stored: its type only.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class EmptyObject : GenericObject2, IObject
    {
        [DefaultSerialization("TypeName")]
        private string _stTypeName;

        private EmptyObject()
        {
        }

        public EmptyObject(Type objectType, Type[] embeddedObjectTypes)
        {
            _stTypeName = objectType.AssemblyQualifiedName;
        }

        /// <summary>The type of the object it stands for.</summary>
        public Type StoodForType => XmlArchive.FindType(_stTypeName);
    }
}
