/*
 * Holds fixed Guid identifiers in two abstract classes: one for input-assistant categories, one
 * for the service and the project and library language sets. Every value is a static readonly
 * field, so each class builds its Guids once on first use and every reader gets the same instance.
 */
using System;

using System.Windows.Forms;

using PELTELOR.ElreVia.Core.Object;
using PELTELOR.ElreVia.Core.ProjectObject;

using PELTELOR.ElreVia.Core;

using PELTELOR.ElreVia.Core.Document;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LanguageModelUtilities;

using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// Used only as a holder of constants: abstract with a protected constructor, so it cannot be
    /// instantiated itself, though a subclass could still derive from it.
    /// </summary>
    internal abstract class InputAssistantCategoryGuids
    {
        protected InputAssistantCategoryGuids() { }
        public static readonly Guid Variables = new Guid("{F769CD81-01CE-4a23-B68F-9DA743F87FD5}");
        public static readonly Guid Pous = new Guid("{D21A3FC9-711A-4446-BC4F-AFDB13D4D084}");
        public static readonly Guid InstanceCalls = new Guid("{B06828CD-F400-4f26-AB61-EE945B3E0264}");
        public static readonly Guid STImplementationKeywords = new Guid("{8CE8AE5C-8702-49e1-B826-77E806A95C31}");
        public static readonly Guid Conversions = new Guid("{8B56A3E9-657D-4547-831F-FD3F143D9031}");
        public static readonly Guid AvailableTracesProject = new Guid("{A0FA4CC4-7AF2-4ebd-84B6-711670BBF143}");
        public static readonly Guid AvailableVisualizationsProject = new Guid("{B981DCD0-21EC-4768-9C1A-317F4AD7CD6C}");
        public static readonly Guid AvailableVisualizationsLibraries = new Guid("{0CA12F01-4BE6-4D03-92DA-A403EF548192}");
        public static readonly Guid AvailableProjectFrames = new Guid("{B47A43DA-45E5-4321-ACF0-54F787AAAC83}");
        public static readonly Guid AvailableActiveXControls = new Guid("{72904BDF-D9AF-44e1-8434-BFA9FCB29345}");

        public static readonly Guid AvailableUnitConversions = new Guid("{A63A082D-7687-4C89-BA87-FB7474D78B37}");
        /// <summary>
        /// Declared internal rather than public, but the containing class is itself internal, so
        /// this field is reachable from the same code as its neighbours.
        /// </summary>
        internal static readonly Guid AvailableApplications = new Guid("{44872AE4-8066-4D0B-B00E-636ADD4D7724}");
    }

    /// <summary>
    /// Follows the same pattern as the category class, with an abstract declaration, a protected
    /// constructor and only static Guid constants.
    /// </summary>
    internal abstract class InputAssistantGuids
    {
        protected InputAssistantGuids() { }
        public static readonly Guid Service = new Guid("{D2F02EDB-8505-46aa-A9FA-C12B12910F74}");
        public static readonly Guid ProjectLanguages = new Guid("{1D6D1215-2BEC-4096-A92B-0BEF27B9B7EB}");
        public static readonly Guid LibraryLanguages = new Guid("{6BD9F8EB-1C91-4fb7-A4B5-26B31E6852AC}");
    }
}
