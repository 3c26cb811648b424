using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>The sections of a host parameter set that the editor keeps its entries in, found by name.</summary>
    public static class SectionHelper
    {
        /// <summary>The section of the name in the parent section (null: at the top of the set), added where it is missing.</summary>
        public static IParameterSection2 GetOrCreateSection(IParameterSet2 parameterSet, IParameterSection2 parent, string stName, string stDescription)
        {
            IParameterSection[] sections = parent != null ? parent.SubSections : parameterSet.GetTopLevelSections();
            IParameterSection2 section = sections.OfType<IParameterSection2>().FirstOrDefault(s => s.Name == stName);
            if (section != null)
                return section;
            IStringRef name = parameterSet.StringTable.CreateStringRef(string.Empty, string.Empty, stName);
            IStringRef description = parameterSet.StringTable.CreateStringRef(string.Empty, string.Empty, stDescription);
            return (IParameterSection2)(parent != null ? parent.AddSubSection(name, description, -1) : parameterSet.AddParameterSection(name, description, -1));
        }
    }
}
