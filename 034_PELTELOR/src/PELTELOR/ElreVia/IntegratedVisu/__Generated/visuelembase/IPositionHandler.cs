namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An element whose position can be handled (the visuelems elements, a special control and the native control implement it; the program holds one); its callers call no member on it.
    /// </summary>
    public interface IPositionHandler
    {
    }
}
