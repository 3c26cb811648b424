/*
 * Pairs the integration's own handler types with CefSharp's. The public IWBI interfaces are empty
 * markers that callers implement or receive. Each internal WBI class wraps one object and exposes
 * it unchanged as WrappedObject. Most put a caller's handler inside the CefSharp interface the
 * browser expects, and two go the other way, putting a CefSharp object inside an IWBI interface
 * for callers. WBIJavascriptResponse is a plain settable carrier for a script's outcome.
 */
using CefSharp;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>The user's handlers and objects that the integration hands to the browser.</summary>
    public interface IWBIDisplayHandler { }

    public interface IWBIContextMenuHandler { }

    public interface IWBIKeyboardHandler { }

    public interface IWBIResourceHandlerFactory { }

    public interface IWBIJavascriptObjectRepository { }

    public interface IWBIResourceHandler { }

    public interface IWBIJavascriptResponse
    {
        string Message { get; }
        object Result { get; }
        bool Success { get; }
    }

    /// <summary>
    /// A caller's display handler wrapped in the CefSharp interface; the same pattern repeats for
    /// the menu, keyboard and resource-factory handlers below.
    /// </summary>
    internal class WBIDisplayHandler : IDisplayHandler
    {
        public WBIDisplayHandler(IWBIDisplayHandler wrappedObject) { WrappedObject = wrappedObject; }
        public IWBIDisplayHandler WrappedObject { get; }
    }

    internal class WBIContextMenuHandler : IContextMenuHandler
    {
        public WBIContextMenuHandler(IWBIContextMenuHandler wrappedObject) { WrappedObject = wrappedObject; }
        public IWBIContextMenuHandler WrappedObject { get; }
    }

    internal class WBIKeyboardHandler : IKeyboardHandler
    {
        public WBIKeyboardHandler(IWBIKeyboardHandler wrappedObject) { WrappedObject = wrappedObject; }
        public IWBIKeyboardHandler WrappedObject { get; }
    }

    internal class WBIResourceRequestHandlerFactory : IResourceRequestHandlerFactory
    {
        public WBIResourceRequestHandlerFactory(IWBIResourceHandlerFactory wrappedObject) { WrappedObject = wrappedObject; }
        public IWBIResourceHandlerFactory WrappedObject { get; }
    }

    /// <summary>
    /// The reverse direction: a CefSharp object repository wrapped in the integration's interface
    /// so callers never see the CefSharp type.
    /// </summary>
    internal class WBIJavascriptObjectRepository : IWBIJavascriptObjectRepository
    {
        public WBIJavascriptObjectRepository(IJavascriptObjectRepository wrappedObject) { WrappedObject = wrappedObject; }
        public IJavascriptObjectRepository WrappedObject { get; }
    }

    /// <summary>
    /// Also the reverse direction: a CefSharp ResourceHandler behind IWBIResourceHandler, the type
    /// the ResourceHandlerFrom methods return.
    /// </summary>
    internal class WBIResourceHandler : IWBIResourceHandler
    {
        public WBIResourceHandler(ResourceHandler wrappedObject) { WrappedObject = wrappedObject; }
        public ResourceHandler WrappedObject { get; }
    }

    /// <summary>
    /// The setters are public so code inside the integration can fill the object; callers see only
    /// the getters of IWBIJavascriptResponse.
    /// </summary>
    internal class WBIJavascriptResponse : IWBIJavascriptResponse
    {
        public string Message { get; set; }
        public object Result { get; set; }
        public bool Success { get; set; }
    }
}
