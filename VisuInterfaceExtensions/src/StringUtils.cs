namespace PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils
{
    /// <summary>A character buffer of the generated string utilities that the host can fill.</summary>
    public interface ICharBufferString { }
}
