namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The parent that an element is handed through SetRectangle/SetParent and keeps: the element's
    /// layout asks it to normalize itself and passes on how far its inner top-left corner moved
    /// (left, top, then the size change, which the callers pass as zero).
    /// </summary>
    public interface IRectangleHandler
    {
        void Normalize(IGlobalContext GlobalContext);
        void SetBounds(short left, short top, short width, short height, IGlobalContext GlobalContext);
    }
}
