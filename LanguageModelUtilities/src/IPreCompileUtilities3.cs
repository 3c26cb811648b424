using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Helpers over the libraries of the library manager.</summary>
    public interface IPreCompileUtilities3
    {
        IManagedLibrary GetManagedLib(ILibManItem item);
    }
}
