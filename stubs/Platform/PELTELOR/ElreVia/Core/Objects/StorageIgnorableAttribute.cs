// Stand-in for the IDE platform: a stored field that an older version of the program may skip when
// it reads the archive.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class StorageIgnorableAttribute : Attribute
    {
    }
}
