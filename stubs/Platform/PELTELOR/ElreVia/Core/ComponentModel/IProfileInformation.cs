// Stand-in for the IDE platform: what a plug-in is told of the profile that runs.
namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface IProfileInformation
    {
        string ProfileName { get; }
    }
}
