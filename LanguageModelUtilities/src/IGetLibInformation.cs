namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>A buffer of library information that repeated library lookups share.</summary>
    public interface IGetLibInformation
    {
    }
}
