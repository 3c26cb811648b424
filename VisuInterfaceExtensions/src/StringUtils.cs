namespace PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils
{
    /// <summary>A character buffer of the generated string utilities that the host can fill.</summary>
    public interface ICharBufferString
    {
        char[] AsWString(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool FromString(string text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long __getStringType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
