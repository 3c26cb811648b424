namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A module instance placed in a slot.</summary>
    public interface ISlotConnection
    {
        ESlotOwnership Ownership { get; }

        IModuleInstance Target { get; }
    }
}
