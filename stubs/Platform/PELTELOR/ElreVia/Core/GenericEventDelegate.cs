// Stand-in for the IDE platform: a handler of an event of an IGenericInterfaceExtensionProvider.
using System.Xml;

namespace PELTELOR.ElreVia.Core
{
    public delegate void GenericEventDelegate(XmlDocument eventData);
}
