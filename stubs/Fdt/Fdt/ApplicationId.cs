// Stand-in for the FDT container (outside code, no package serves it): the applications that a DTM function serves.
namespace Fdt
{
    public enum ApplicationId
    {
        OnlineParameterize,
        OfflineParameterize,
        Diagnosis,
        Identify,
        Observe,
        Force,
        Calibration,
        AdjustSetValue,
        Configuration,
        MainOperation,
        NetworkManagement,
        OnlineCompare,
        OfflineCompare,
        AssetManagement,
        AuditTrail
    }
}
