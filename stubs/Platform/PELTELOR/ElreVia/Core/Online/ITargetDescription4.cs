// Stand-in for the IDE platform: a target description that names the controller's serial number.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ITargetDescription4
    {
        string SerialNumber { get; }
    }
}
