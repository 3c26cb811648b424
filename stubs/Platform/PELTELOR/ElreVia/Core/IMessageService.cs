// Stand-in for the IDE platform: tells the user something or asks; the key names the message.
namespace PELTELOR.ElreVia.Core
{
    public interface IMessageService
    {
        void Error(string stMessage);

        void Error(string stMessage, string stMessageKey, params object[] messageArguments);

        void Warning(string stMessage);

        void Warning(string stMessage, string stMessageKey, params object[] messageArguments);

        void Information(string stMessage);

        void Information(string stMessage, string stMessageKey, params object[] messageArguments);

        PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult);

        PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments);
    }
}
