namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The rectangle that an element's layout animation moves with it (SetRectangle/SetParent hand it in): VisualElement3
    /// normalizes it and shifts it by the laid-out corner's offset. Only these two calls are made on it.
    /// </summary>
    public interface IRectangleHandler
    {
        void Normalize(IGlobalContext GlobalContext);
        void SetBounds(short dx, short dy, short dWidth, short dHeight, IGlobalContext GlobalContext);
    }
}
