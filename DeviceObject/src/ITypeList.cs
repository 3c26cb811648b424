using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The data types that a device description declares (&lt;Types&gt;&lt;Type name="localTypes:NAME"&gt;
    /// with a &lt;Component name=".." type=".." default=".."/&gt; for each member), by name: a parameter of
    /// such a type gets a sub-element for each member.
    /// </summary>
    [ReleasedInterface]
    public interface ITypeList
    {
        IDictionary<string, XmlElement> Types { get; }
    }

    internal class TypeList : ITypeList
    {
        public IDictionary<string, XmlElement> Types { get; } = new Dictionary<string, XmlElement>();
    }
}
