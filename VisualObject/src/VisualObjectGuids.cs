/*
 * Holds fixed Guid values as static readonly fields on two abstract classes, Guids and
 * InputAssistantGuids, so other code names them by field instead of repeating the literal. Neither
 * class has instance members; the abstract modifier and protected constructor leave static field
 * access as the way the shown code uses them. Each value is parsed once, during the static
 * initialization of its class, and stays the same for the life of the process. Both classes carry
 * no access modifier, so they are internal to their assembly, and even their public fields are
 * reachable only where the class is.
 */
using System;

using PELTELOR.ElreVia.Core;


namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Groups the ids into public fields and, in the region at the end, internal ones; all are
    /// read-only after static initialization.
    /// </summary>
    abstract class Guids
    {
        /// <summary>
        /// Protected on an abstract class, so the type can only be built as the base of a derived
        /// class, never directly.
        /// </summary>
        protected Guids()
        {
        }

        /// <summary>
        /// The Guid string constructor ignores letter case and accepts the braced 32-digit form, so
        /// the mixed upper and lower case literals here all parse the same way; a malformed literal
        /// would throw during static initialization and make every field of the class unusable
        /// through a TypeInitializationException.
        /// </summary>
        public static readonly Guid DataServerObjectFactory = new Guid("{DB30C58B-E0EC-4695-A283-200CFDFC465C}");
        public static readonly Guid DataSourceObjectFactory = new Guid("{77CEACC8-0846-449f-9068-5D5859DC3AEF}");
        public static readonly Guid DataSourceProvider_StandardPlc = new Guid("{88BE0D5C-19D6-4463-9D1B-7DE80693D247}");
        public static readonly Guid DeviceObjectFactory = new Guid("{84d12aa5-3225-473b-9df6-18af40889bdf}");


        public static readonly Guid PlcLogicObject = new Guid("{40b404f9-e5dc-42c6-907f-c89f4a517386}");
        public static readonly Guid ApplicationObject = new Guid("{639B491F-5557-464c-AF91-1471BAC9F549}");
        public static readonly Guid TaskConfigObject = new Guid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}");       
        public static readonly Guid TaskObject = new Guid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}");

        public static readonly Guid VisualElemList = new Guid("{F285C9A3-7019-446b-B98C-CCEC3A0AF8FA}");
        public static readonly Guid VisualNamespace = new Guid("{19B2744E-B080-4aa5-A01B-897B3C94D12F}");
        public static readonly Guid PouNamespace = new Guid("{E5B60C93-5445-4e40-ADA9-CD9C005549B4}");

        public static readonly Guid TextDocument = new Guid("{F3878285-8E4F-490b-BB1B-9ACBB7EB04DB}");
        public static readonly Guid ExpressionGenerator = new Guid("{09042DCE-016A-4E51-AD46-BF1D9859039B}");
        public static readonly Guid ProjectInfoObject = new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");
        public static readonly Guid VisualMessageCategory = new Guid("{8287E7E9-1EBD-4310-B0F8-4E70247E8C0E}");
        public static readonly Guid ImagePoolSearcher = new Guid("{9FA073FA-1519-4c3e-9695-624712FC4C88}");
        public static readonly Guid ErrorMessagesService = new Guid("{CCCAF5C4-476C-41CE-B0DE-12C52307009F}");
        public static readonly Guid UpdateFrameParametersInAllVisualizations_Command = new Guid("{071B20A3-CD40-446D-896D-857833E0E46C}");

        public static readonly Guid VisualManagerObject = new Guid("{4D3FDB8F-AB50-4c35-9D3A-D4BB9BB9A628}");
        public static readonly Guid DevicesStructuredView = new Guid("{D9B2B2CC-EA99-4c3b-AA42-1E5C49E65B84}");
        public static readonly Guid BuildProperties = new Guid("{24568A24-C491-472c-A21F-EE5D33859FAB}");   
        public static readonly Guid ManagedLibraryManager = new Guid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}");
        public static readonly Guid TargetVisualizationObject = new Guid("{BC63F5FA-D286-4786-994E-7B27E4F97BD5}");
        public static readonly Guid WebVisualizationObject = new Guid("{0FDBF158-1AE0-47d9-9269-CD84BE308E9D}");
        public static readonly Guid TestDrvVisualization = new Guid("{0DDF75FA-ABE7-41d0-8419-D6178AC638CD}");

        public static readonly Guid TextListObjectProperty = new Guid("{9DB18249-9FCF-4264-A9DE-410A659A36B3}");
        public static readonly Guid ImagePoolObjectProperty = new Guid("{A67E96C6-3FD3-4d25-A9FF-723C6B2F78CB}");
        public static readonly Guid ImagePoolFactory = new Guid("{394FA7D9-6F2F-4cd0-8FC5-6C3F0BBF1344}");

        public static readonly Guid HMIVisuNamespace = new Guid("{F2C55988-8960-486f-BB6F-1C89CBC872BC}");

        public static readonly Guid ReplaceDeviceCmd = new Guid("{361c88a2-559e-4893-9fc5-c2fc635dcbc4}");

        public static readonly Guid VisualObjectWrapper = new Guid("{67EAB42D-DE50-4124-9CAC-CDF1E1765924}");

        public static readonly Guid VisualObjectSearchAlgorithms = new Guid("{BDF35711-9D78-4929-A9B3-FBEA729D6915}");
        public static readonly Guid TypeNodeCollector = new Guid("{A7420CE9-92D6-4820-9FFB-7546130B34A7}");
        public static readonly Guid TypeNodeCollectorChecksOnly = new Guid("{CDDC583D-C964-4a83-9F3E-F2367251511C}");

        public static readonly Guid VisualizationFactoryCreateArgumentsBuilder = new Guid("{CDCCF494-F482-4413-AE9F-9A3C842A0E8C}");
        public static readonly Guid VisualizationFactory = new Guid("{2D9B075C-3559-46f3-A808-85B34D288459}");

        public static readonly Guid VisualInterfaceVariableService = new Guid("{45B724B3-D433-4D3D-BD0D-71042292ED0B}");

        public static readonly Guid TextListCollector = new Guid("{876460A4-9BF4-4183-8522-465ACAD3BC37}");
        public static readonly Guid GlobalTextlistsearcher = new Guid("{3FD0BDD1-F4C3-4E69-B5F6-1C9DE5476845}");
        /// <summary>
        /// Holds the same value as the internal TABLE_COMPLEX_ELEMENT_DELEGATE below, so comparing
        /// the two with Equals or == returns true, and either name finds the same entry wherever
        /// the value is used as a key.
        /// </summary>
        public static readonly Guid TableComplexElemDelegate = new Guid("{7BCF1132-711F-4482-B2EE-8362AFE0CA49}");

        public static readonly Guid NewBinaryArchiveReader = new Guid("{786C81E3-E4AF-43b8-A8E3-C458229C1E85}");
        public static readonly Guid NewBinaryArchiveWriter = new Guid("{0AC4FA61-B0F0-45ad-AC61-149FAA314427}");

        public static readonly Guid BuildMessageCategory = new Guid("{97F48D64-A2A3-4856-B640-75C046E37EA9}");
        public static readonly Guid LibManObjectFactory = new Guid("{0D8EDE18-D6B2-4ca1-B541-41D7623886A8}");
        public static readonly Guid POUObject  = new Guid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}");
		public static readonly Guid STImplementation = new Guid("{3B83B776-FB25-43b8-99F2-3C507C9143FC}");

        public static readonly Guid VisualObjectIdentification = new Guid("{393E8279-4352-49C8-BC4C-3007620081DA}");

        public static readonly Guid TaskConfigUtilities = new Guid("{2E14C805-0529-4776-A96F-EC7446113CB4}");

        public static readonly Guid StyleUtilities = new Guid("{7E7C31CB-C794-49bf-9B2C-A600D0E832E8}");
        public static readonly Guid StyleElementAttributesEvaluator = new Guid("{08C77AF1-81AE-481c-A350-839D6B136966}");

        public static readonly Guid WorkspaceObject = new Guid("{6470A90F-B7CB-43ac-9AE5-94B2338B4573}");
        public static readonly Guid VisuUserManagement = new Guid("{F1A7C401-B0C5-42EC-993A-FE48F4235864}");

		#region internal Guids
		/// <summary>
		/// These fields are marked internal, unlike the public ones above; since the class itself
		/// is internal, both kinds are visible from the same code inside the assembly.
		/// </summary>
		internal static readonly Guid SingleLanguageFont = new Guid("{3CE8BC11-BA9F-4BE6-831B-D41EFA3289A1}");
        internal static readonly Guid OBJECT_MANAGER_UTILITIES = new Guid("{41892AE0-6612-4007-9931-DD544013765F}");

        /// <summary>
        /// Written without braces; the Guid string constructor also accepts the plain hyphenated
        /// 32-digit form, so this yields a value of the same shape as the braced literals.
        /// </summary>
        internal static readonly Guid CROSS_REFERENCE_SERVICE = new Guid("46B78F02-D871-41DF-A993-382AFF8FC20C");

        internal static readonly Guid EDITOR_POSITION_CALCULATOR = new Guid("{DF6123DF-B1B6-4A36-A150-C6E6EFF886A8}");
		
		/// <summary>
		/// Same value as the public TableComplexElemDelegate above, so the two fields are
		/// interchangeable in any equality comparison.
		/// </summary>
		internal static readonly Guid TABLE_COMPLEX_ELEMENT_DELEGATE = new Guid("{7BCF1132-711F-4482-B2EE-8362AFE0CA49}");
        #endregion
        
    }

	/// <summary>
	/// Follows the same static-only, abstract pattern as Guids, keeping its ids under a separate
	/// class name.
	/// </summary>
	abstract class InputAssistantGuids
    {
        /// <summary>
        /// Protected for the same reason as in Guids: the class cannot be instantiated directly.
        /// </summary>
        protected InputAssistantGuids()
        {
        }

        /// <summary>
        /// Public fields of an internal class, so, like those in Guids, they are reachable only
        /// from within the assembly.
        /// </summary>
        public static readonly Guid ProjectVisualizations = new Guid("{B981DCD0-21EC-4768-9C1A-317F4AD7CD6C}");
        public static readonly Guid LibraryVisualizations = new Guid("{0CA12F01-4BE6-4D03-92DA-A403EF548192}");
        public static readonly Guid InputAssistantService = new Guid("{D2F02EDB-8505-46aa-A9FA-C12B12910F74}");
    }
}
