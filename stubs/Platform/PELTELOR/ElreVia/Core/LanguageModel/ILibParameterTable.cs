// Stand-in for the IDE platform: the values of a library's parameters in a language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILibParameterTable
    {
        void AddParameter(string stName, string stValue);
    }
}
