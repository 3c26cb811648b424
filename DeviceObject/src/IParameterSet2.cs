using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter set with sections and with the string table of its names and descriptions.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSet2 : IParameterSet
    {
        IStringTable StringTable { get; }
        /// <summary>Adds a parameter in the section (null: in none); the id must be new in this set.</summary>
        IParameter AddParameter(long lParameterId, IStringRef name, IStringRef description, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType, IParameterSection section);
        /// <summary>The sections that lie in no other section, in the order they were added.</summary>
        IParameterSection2[] GetTopLevelSections();
        /// <summary>Adds a section at the top (nParentSectionIndex -1).</summary>
        IParameterSection2 AddParameterSection(IStringRef name, IStringRef description, int nParentSectionIndex);
    }
}
