namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// An element that hands out an array of element ids with its count (GroupElement implements it; the frame, the
    /// visualisation element and the dialog manager take the keyboard focus stack or the scroll ids from it). It stood
    /// nowhere; its member is the one call made on it, in GroupElement's form.
    /// </summary>
    public interface IArrayProvider
    {
        short[] GetArray(ShortWrapper count, IGlobalContext GlobalContext);
    }
}
