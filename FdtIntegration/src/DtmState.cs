namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The state of a DTM instance as the IDE shows it.</summary>
    public enum DtmState
    {
        Busy,
        CommunicationSet,
        Destroyed,
        GoingOffline,
        GoingOnline,
        Online,
        Running
    }
}
