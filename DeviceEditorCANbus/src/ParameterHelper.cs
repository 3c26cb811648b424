using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>The sections of a parameter set, found by name.</summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// The section of the name among the top-level sections (subsection null) or the
        /// subsection's children; made there when it is missing.
        /// </summary>
        public static IParameterSection2 GetOrCreateSection(IParameterSet2 parameterSet, IParameterSection2 subsection, string stName)
        {
            IParameterSection2[] sections = subsection == null ? parameterSet.GetTopLevelSections().OfType<IParameterSection2>().ToArray() : subsection.SubSections;
            IParameterSection2 section = sections.FirstOrDefault(s => s.Name == stName);
            if (section != null)
                return section;
            IStringTable strings = parameterSet.StringTable;
            IStringRef name = strings.CreateStringRef(string.Empty, string.Empty, stName);
            IStringRef description = strings.CreateStringRef(string.Empty, string.Empty, string.Empty);
            return subsection == null ? (IParameterSection2)parameterSet.AddParameterSection(name, description, -1) : subsection.AddSubSection(name, description, -1);
        }
    }
}
