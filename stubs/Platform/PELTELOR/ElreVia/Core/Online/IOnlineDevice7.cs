// Stand-in for the IDE platform: an online device whose connection several users share; the last
// user to leave ends it.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice7 : IOnlineDevice
    {
        void SharedConnect(object user);

        void SharedDisconnect(object user);

        /// <summary>Sets the device back to its state as delivered: no applications.</summary>
        void ResetOrigin();
    }
}
