// Stand-in for the IDE platform: the state of a trace packet on the controller.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum TriggerState
    {
        CAN_NOT_CONNECT,
        NOT_RUNNING,
        RUNNING,
    }
}
