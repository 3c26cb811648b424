using System;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>Finds a section of a parameter set by its name, and adds it where it is missing.</summary>
    internal static class SectionHelper
    {
        /// <summary>The section of that name at the top of the set (parent null) or below the parent; null without a set.</summary>
        public static IParameterSection2 GetOrCreateSection(IParameterSet2 set, IParameterSection2 parent, string stName)
        {
            if (set == null)
                return null;
            IParameterSection2[] sections = parent == null ? set.GetTopLevelSections() : parent.SubSections;
            IParameterSection2 section = sections.FirstOrDefault(s => s.Name == stName);
            if (section != null)
                return section;
            IStringRef name = set.StringTable.CreateStringRef(string.Empty, string.Empty, stName);
            return parent == null ? set.AddParameterSection(name, name, -1) : parent.AddSubSection(name, name, sections.Length);
        }
    }

    /// <summary>What the slave page offers of the optional settings (a product may leave some out).</summary>
    internal static class EtherCATAdaption
    {
        public static bool SlaveOptionalVisible => true;

        public static bool SlaveStartupCheckingVisible => true;

        public static bool SlaveDCCyclicControlVisible => true;
    }
}
