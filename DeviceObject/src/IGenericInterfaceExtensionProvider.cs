using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>An object that offers functions by name, called with and answering an XML document.</summary>
    [ReleasedInterface]
    public interface IGenericInterfaceExtensionProvider
    {
        bool IsFunctionAvailable(string stFunctionName);

        XmlDocument CallFunction(string stFunctionName, XmlDocument input);

        void AttachToEvent(string stEvent, GenericEventDelegate callback);

        void DetachFromEvent(string stEvent, GenericEventDelegate callback);

        void RaiseEvent(string stEvent, XmlDocument eventData);
    }

    /// <summary>A handler of an event of an IGenericInterfaceExtensionProvider.</summary>
    public delegate void GenericEventDelegate(XmlDocument eventData);
}
