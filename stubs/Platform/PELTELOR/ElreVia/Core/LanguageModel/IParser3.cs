// Stand-in for the IDE platform: a later version of the parser, which reads global variable lists.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IParser3 : IParser
    {
        /// <summary>The signature of the list's VAR_GLOBAL sections, named as given; null when the text is none.</summary>
        ISignature ParseGlobalVarlist(string stName);

        /// <summary>The declarations of the text ("a, b : INT; c : BOOL;"), a sequence of one declaration statement each.</summary>
        IStatement ParseVariableDeclarationList();
    }
}
