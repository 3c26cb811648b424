// Stand-in for the IDE platform: the message service of the windowed IDE, with message boxes; a
// message with a key shows the key and its arguments after the text.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core
{
    public class MessageService : IMessageServiceWithKeys
    {
        protected virtual string Caption => "ElreVia";

        public void Error(string stMessage) => Show(stMessage, MessageBoxIcon.Error);

        public void Error(string stMessage, string stMessageKey, params object[] messageArguments) => Error(WithKey(stMessage, stMessageKey, messageArguments));

        public void Warning(string stMessage) => Show(stMessage, MessageBoxIcon.Warning);

        public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) => Warning(WithKey(stMessage, stMessageKey, messageArguments));

        public void Information(string stMessage) => Show(stMessage, MessageBoxIcon.Information);

        public void Information(string stMessage, string stMessageKey, params object[] messageArguments) => Information(WithKey(stMessage, stMessageKey, messageArguments));

        public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult)
        {
            MessageBoxButtons buttons;
            switch (choice)
            {
                case PromptChoice.OKCancel: buttons = MessageBoxButtons.OKCancel; break;
                case PromptChoice.YesNo: buttons = MessageBoxButtons.YesNo; break;
                case PromptChoice.YesNoCancel: buttons = MessageBoxButtons.YesNoCancel; break;
                case PromptChoice.RetryCancel: buttons = MessageBoxButtons.RetryCancel; break;
                case PromptChoice.AbortRetryIgnore: buttons = MessageBoxButtons.AbortRetryIgnore; break;
                default: buttons = MessageBoxButtons.OK; break;
            }
            switch (MessageBox.Show(stMessage, Caption, buttons, MessageBoxIcon.Question))
            {
                case DialogResult.Cancel: return PromptResult.Cancel;
                case DialogResult.Yes: return PromptResult.Yes;
                case DialogResult.No: return PromptResult.No;
                case DialogResult.Retry: return PromptResult.Retry;
                case DialogResult.Abort: return PromptResult.Abort;
                case DialogResult.Ignore: return PromptResult.Ignore;
                default: return PromptResult.OK;
            }
        }

        public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments)
            => Prompt(stMessage, choice, defaultResult);

        /// <summary>A message's text followed by its key and arguments, "Text [Key: a, b]"; the text alone without a key.</summary>
        public static string WithKey(string stMessage, string stMessageKey, object[] messageArguments)
        {
            if (string.IsNullOrEmpty(stMessageKey))
                return stMessage;
            return string.Format("{0} [{1}{2}]", stMessage, stMessageKey, messageArguments == null || messageArguments.Length == 0 ? "" : ": " + string.Join(", ", messageArguments));
        }

        private void Show(string stMessage, MessageBoxIcon icon)
        {
            MessageBox.Show(stMessage, Caption, MessageBoxButtons.OK, icon);
        }
    }
}
