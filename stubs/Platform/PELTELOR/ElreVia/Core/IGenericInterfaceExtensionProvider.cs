// Stand-in for the IDE platform: an object that offers functions and events by name, with XML data.
using System.Xml;

namespace PELTELOR.ElreVia.Core
{
    public interface IGenericInterfaceExtensionProvider
    {
        void AttachToEvent(string stEvent, GenericEventDelegate callback);

        void DetachFromEvent(string stEvent, GenericEventDelegate callback);

        void RaiseEvent(string stEvent, XmlDocument eventData);

        bool IsFunctionAvailable(string stFunction);

        XmlDocument CallFunction(string stFunction, XmlDocument functionData);
    }
}
