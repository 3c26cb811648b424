namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>A persistent list that can show the gaps that removed or changed variables left.</summary>
    public interface IPersistentGVLObject2 : IPersistentGVLObject
    {
        /// <summary>Declares the placeholders of the gaps in the list's text, each where it lies in memory.</summary>
        void ShowDummyGaps();
    }
}
