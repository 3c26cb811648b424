/*
 * Helpers through which the visual editor reaches its environment: APEnvironment hands out system
 * instances and creates components, Utilities uses them to derive a visualisation's style and to
 * look up installed element types, OptionHelper reads the grid options from user options, and
 * NamedColorHelper reads a colour named by a style entry. None of them holds state; each property
 * fetches its service or option key again on every read.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.ElreVia.VisualEditor
{
    internal static class Utilities
    {
        /// <summary>The style that the visualisation is painted with, as the style utilities derive it; null when none is derived.</summary>
        internal static IVisualizationStyle DeriveStyleCached(int nProjectHandle, Guid objectGuid)
        {
            IStyleUtilities styleUtilities = APEnvironment.StyleUtilities;
            string stStyleNotInstalled;
            // The name of a style that is not installed comes back in the out value and is dropped
            // here; with no style utilities component the whole call yields null.
            return styleUtilities?.DeriveStyle(nProjectHandle, objectGuid, out stStyleNotInstalled);
        }

        internal static bool IsElementInstalled(string stTypeName)
        {
            return APEnvironment.VisualElementRepository.FindInstalledElement(stTypeName) != null;
        }

        /// <summary>Whether an HTML5 control presents the element.</summary>
        internal static bool IsHtml5Control(IVisualElem elem)
        {
            // Type names are compared ignoring case, so "Button" and "button" count as the same
            // type.
            return APEnvironment.VisualElementRepository.AllInstalledElements.OfType<IHtml5VisualElementIdentification>()
                .Any(id => string.Equals(id.TypeName, elem.TypeName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>A colour named by a style entry: { entry name }.</summary>
    internal static class NamedColorHelper
    {
        internal static bool IsNamedColor(object[] namedColor)
        {
            // Null, empty or a non-string first entry means no named colour; GetCanonicalName
            // casts entry 0 unchecked, so call it only after this returns true.
            return namedColor != null && namedColor.Length > 0 && namedColor[0] is string;
        }

        internal static string GetCanonicalName(object[] namedColor)
        {
            return (string)namedColor[0];
        }
    }

    /// <summary>The visual editor's options (user options, key "VisualEditor").</summary>
    internal static class OptionHelper
    {
        private static Core.Options.IOptionKey Key => Core.SystemInstances.OptionStorage.GetRootKey(Core.Options.OptionRoot.User).CreateSubKey("VisualEditor");

        /// <summary>
        /// The grid stays hidden unless a boolean is stored.
        /// </summary>
        internal static bool GridVisible => Key.HasValue("GridVisible", typeof(bool)) && (bool)Key["GridVisible"];

        /// <summary>
        /// The grid size falls back to 10 when no integer is stored.
        /// </summary>
        internal static int GridSize => Key.HasValue("GridSize", typeof(int)) ? (int)Key["GridSize"] : 10;
    }

    internal static class APEnvironment
    {
        internal static Core.Messages.IMessageStorage MessageStorage => Core.SystemInstances.MessageStorage;

        internal static Core.Objects.IObjectManager ObjectMgr => Core.SystemInstances.ObjectMgr;

        internal static IVisualElementRepository VisualElementRepository =>
            (IVisualElementRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);

        internal static IStyleUtilities StyleUtilities => Create<IStyleUtilities>();

        internal static VisualPaintCommands.IVisualPaintCommandFactoryEx2 CreateFirstVisualPaintCommandFactory()
        {
            return Create<VisualPaintCommands.IVisualPaintCommandFactoryEx2>();
        }

        internal static ImagePool.IImagePoolSearcher2 CreateImagePoolSearcher()
        {
            return (ImagePool.IImagePoolSearcher2)ComponentManager.Singleton.CreateInstance(VisualPaintCommands.Guids.ImagePoolSearcher);
        }

        /// <summary>Null when no HTML5 element support is installed (none is in the tree).</summary>
        internal static VisualObject.INativeElementVisitor CreateNativeElementVisitor()
        {
            return Create<VisualObject.INativeElementVisitor>();
        }

        /// <summary>An instance of the first [TypeGuid] class that implements T, or null.</summary>
        private static T Create<T>() where T : class
        {
            // Only the first type Guid is tried: the loop returns on its first pass, and if that
            // instance does not implement T the result is null, with no further Guid tried.
            foreach (Guid guid in ComponentManager.Singleton.GetTypeGuids(typeof(T)))
                return ComponentManager.Singleton.CreateInstance(guid) as T;
            // No component type is registered for T.
            return null;
        }
    }
}
