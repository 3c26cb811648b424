// Stand-in for the IDE platform: the part of a RISC back end that marks calls for exception information.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEndExceptionInfo
    {
        void CodeCall(IRegister regAddress, bool bExternal, bool bGenerateExceptionInfo);
    }
}
