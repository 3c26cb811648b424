// Stand-in for the IDE platform: an online device that describes its target (the licence backup reads
// the controller's serial number from it).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice21 : IOnlineDevice
    {
        object TargetDescription { get; }
    }
}
