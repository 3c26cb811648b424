namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Whether the module in a slot belongs to the instance that holds the slot (Outer) or is only referenced.</summary>
    public enum ESlotOwnership
    {
        Inner,
        Outer,
    }
}
