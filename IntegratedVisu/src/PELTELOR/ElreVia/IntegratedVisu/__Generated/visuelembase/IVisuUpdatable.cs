namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the native control element (VisuFbNativeElement names it among its interfaces). It stood
    /// nowhere; no caller reads a member through it.
    /// </summary>
    public interface IVisuUpdatable
    {
    }
}
