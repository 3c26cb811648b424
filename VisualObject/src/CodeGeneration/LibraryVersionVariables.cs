/*
 * Builds the qualified names of library version variables and of ElementInfo enumeration members
 * as strings. Each implementing class keeps the prefix it was constructed with. On every property
 * read, it appends a fixed member name to that prefix, so callers that use the interfaces can be
 * given another naming scheme.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The variables of the visualisation libraries that a version of them defines first.</summary>
    public interface ILibraryVersionVariables
    {
        string VisuElemBase_3_1_2_0 { get; }

        string VisuElemBase_3_1_3_0 { get; }

        string VisuElemBase_3_2_0_0 { get; }

        string VisuElemBase_3_3_2_0 { get; }

        string VisuInputs_3_3_1_0 { get; }
    }

    /// <summary>The request and result constants of the ElementInfo call of the element library.</summary>
    public interface ILibraryElementInfoIdentifiers
    {
        string ResultServiceUnknown { get; }

        string ResultOk { get; }

        string MaxSubElemCount { get; }

        string SetFramePath { get; }

        string DataServerConfiguration { get; }

        string VisuVisibility { get; }
    }

    /// <summary>The version variables under the library's prefix (see <see cref="CodeGeneration.NamespacePrefixedLibraryIdentifiers"/>).</summary>
    public class LibraryVersionVariables : ILibraryVersionVariables
    {
        private readonly string _stPrefix;

        /// <summary>
        /// The prefix is stored as given, with no check. In C#, a null prefix concatenates like an
        /// empty one, so an empty or null prefix yields the bare names, such as
        /// VisuElemBaseVersion_3_1_2_0.
        /// </summary>
        public LibraryVersionVariables(string stPrefix)
        {
            _stPrefix = stPrefix;
        }

        public string VisuElemBase_3_1_2_0 => _stPrefix + "VisuElemBaseVersion_3_1_2_0";

        public string VisuElemBase_3_1_3_0 => _stPrefix + "VisuElemBaseVersion_3_1_3_0";

        public string VisuElemBase_3_2_0_0 => _stPrefix + "VisuElemBaseVersion_3_2_0_0";

        public string VisuElemBase_3_3_2_0 => _stPrefix + "VisuElemBaseVersion_3_3_2_0";

        public string VisuInputs_3_3_1_0 => _stPrefix + "VisuInputsVersion_3_3_1_0";
    }

    /// <summary>The ElementInfo constants under the library's prefix: members of its enumerations.</summary>
    public class LibraryElementInfoIdentifiers : ILibraryElementInfoIdentifiers
    {
        /// <summary>
        /// This prefix is held apart from the version-variable prefix, so the two classes may be
        /// constructed with different prefixes.
        /// </summary>
        private readonly string _stPrefix;

        public LibraryElementInfoIdentifiers(string stPrefix)
        {
            _stPrefix = stPrefix;
        }

        /// <summary>
        /// Enumeration members are written as type-qualified names, so a prefix such as "Lib."
        /// yields "Lib.VisuEnumElementInfoResult.ServiceUnknown". The prefix must carry its own
        /// trailing separator, since none is inserted here.
        /// </summary>
        public string ResultServiceUnknown => _stPrefix + "VisuEnumElementInfoResult.ServiceUnknown";

        public string ResultOk => _stPrefix + "VisuEnumElementInfoResult.Ok";

        public string MaxSubElemCount => _stPrefix + "VisuEnumElementInfo.MaxSubElemCount";

        public string SetFramePath => _stPrefix + "VisuEnumElementInfo.SetFramePath";

        public string DataServerConfiguration => _stPrefix + "VisuEnumElementInfo.DataServerConfiguration";

        public string VisuVisibility => _stPrefix + "VisuEnumElementInfo.VisuVisibility";
    }
}
