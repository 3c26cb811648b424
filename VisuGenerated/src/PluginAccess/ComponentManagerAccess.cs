/*
 * Gives static, typed access to plugin services. Most properties ask ComponentManager.Singleton to
 * create an instance for a private GUID and cast the result to the expected interface; a few
 * construct local classes with new, and the repository is fetched as a system instance. Nothing is
 * cached in this class, so every property read goes back to the manager or constructor.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisuGenerated.I18N;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisuGenerated.Input;
using PELTELOR.ElreVia.VisuGenerated.Visualisation;
using PELTELOR.ElreVia.VisuGenerated.Visualisation.VisualObject;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisuGenerated.Visualisation.VisualObject.Inplaceedit;


namespace PELTELOR.ElreVia.VisuGenerated.PluginAccess
{
    internal sealed class ComponentManagerAccess
    {

        internal static ITypeNodeCollector3 TypeNodeCollector
        {
            get
            {
                // The explicit cast throws InvalidCastException if the created object does not
                // implement the interface, while a null result passes through as null. The other
                // GUID-based getters behave the same way.
                return (ITypeNodeCollector3)ComponentManager.Singleton.CreateInstance(TYPENODE_COLLECTOR);
            }
        }

        internal static IVisualObjectWrapper VisualObjectWrapper
        {
            get
            {
                return (IVisualObjectWrapper)ComponentManager.Singleton.CreateInstance(VISUAL_OBJECT_WRAPPER);
            }
        }


        internal static IVisualInterfaceService VisualInterfaceService
        {
            get
            {
                return (IVisualInterfaceService)ComponentManager.Singleton.CreateInstance(VISUAL_INTERFACE_VARIABLE_SERVICE);
            }
        }


        internal static IVisualInterfaceService3 VisualInterfaceService3
        {
            // Unlike the other getters, this one uses as, so it yields null instead of throwing
            // when the service lacks IVisualInterfaceService3, and callers must check for null. It
            // also issues a new request through VisualInterfaceService on each read.
            get { return VisualInterfaceService as IVisualInterfaceService3; }
        }

        internal static IVisualSourcePosition2 VisualSourcePosition2
        {
            get
            {
                return (IVisualSourcePosition2)ComponentManager.Singleton.CreateInstance(VISUAL_SOURCE_POSITION);
            }
        }
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so only its static
        /// members are meant to be used.
        /// </summary>
        private ComponentManagerAccess() { }

        /// <summary>
        /// Static readonly fields are initialized before any static member of the class is first
        /// used, so declaring these GUIDs below the properties that read them is harmless.
        /// </summary>
        private static readonly Guid VISUAL_SOURCE_POSITION = new Guid("{9396B9A4-7FBE-41C6-A8AA-ACA7F0FDC04F}");

        internal static IMessageCategory MessageCategory
        {
            get
            {
                return (IMessageCategory)ComponentManager.Singleton.CreateInstance(MESSAGE_CATEGORY);
            }
        }

        internal static IVisualElementRepository VisualElementRepository
        {
            get
            {
                // Looked up by the interface's full type name rather than by GUID, so the key
                // changes if the interface is renamed or moved to another namespace.
                return (IVisualElementRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);
            }
        }
        /// <summary>
        /// Same value as Guids.VisualMessageCategory.
        /// </summary>
        private static readonly Guid MESSAGE_CATEGORY = new Guid("{8287E7E9-1EBD-4310-B0F8-4E70247E8C0E}");

        internal static IValidFlagHelper ValidFlagHelper
        {
            get { return (IValidFlagHelper)ComponentManager.Singleton.CreateInstance(VALID_FLAG_HELPER); }
        }


        private static readonly Guid IMAGE_POOL_SEARCHER = new Guid("{9FA073FA-1519-4c3e-9695-624712FC4C88}");

        internal static IVisualObjectSearchAlgorithms3 CachingVisualObjectSearchAlgorithms3
        {
            get { return (IVisualObjectSearchAlgorithms3)ComponentManager.Singleton.CreateInstance(CACHING_VISUAL_OBJECT_SEACH_ALGORITHMS); }
        }

        internal static IImagePoolSearcher ImagePoolSearcher
        {
            get { return (IImagePoolSearcher)ComponentManager.Singleton.CreateInstance(IMAGE_POOL_SEARCHER); }
        }

        private static readonly Guid VALID_FLAG_HELPER = new Guid("{58734E85-F1D9-471e-BFA2-52E1E055FEDC}");
        internal static IVisualisationParameters3 VisualisationParameters3
        {
            get { return (IVisualisationParameters3)ComponentManager.Singleton.CreateInstance(VISUALIZATION_PARAMETERS); }
        }


        internal static ITextlistCollector TextlistCollector
        {
            // Each read constructs a new TextlistCollector directly, without the component
            // manager; ElementCounter and ComplexInputVariableCollector below work the same way.
            get { return new TextlistCollector(); }
        }
        private static readonly Guid CACHING_VISUAL_OBJECT_SEACH_ALGORITHMS = new Guid("{BDF35711-9D78-4929-A9B3-FBEA729D6915}");

        internal static IElementCounter ElementCounter
        {
            get { return new ElementCountUtilities(); }
        }

        private static readonly Guid VISUAL_INTERFACE_VARIABLE_SERVICE = new Guid("{45B724B3-D433-4D3D-BD0D-71042292ED0B}");

        internal static IComplexInputVariableCollector ComplexInputVariableCollector
        {
            get { return new ComplexInputVariableCollector(); }
        }

        private static readonly Guid VISUAL_OBJECT_WRAPPER = new Guid("{67EAB42D-DE50-4124-9CAC-CDF1E1765924}");
        private static readonly Guid TYPENODE_COLLECTOR = new Guid("{A7420CE9-92D6-4820-9FFB-7546130B34A7}");
        private static readonly Guid VISUALIZATION_PARAMETERS = new Guid("{D6845C7C-3068-4761-BB51-E53B068F3BE0}");
        private static readonly Guid ELEMENT_COUNTER = new Guid("{E4CFE700-B8C8-4436-8E84-4B2681441747}");
        private static readonly Guid COMPLEX_INPUT_VARIABLE_COLLECTOR = new Guid("{B51654B2-DC08-4012-B5C8-411A6279ED9A}");
    }
}
