/*
 * Records what the code reports to the user instead of showing it. Each Error, Warning or
 * Information call appends one line to Messages, in call order, prefixed with its kind. Each
 * Prompt returns the given default answer without asking.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>Keeps what the jobs tell the user instead of showing message boxes; prompts take their default answer.</summary>
    internal class RecordingMessageService : IMessageService
    {
        /// <summary>
        /// Never cleared here, so it holds every message since this instance was created.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public void Error(string stMessage) => Messages.Add("Error: " + stMessage);

        /// <summary>
        /// Only this keyed overload appends the message arguments, joined by spaces, so
        /// Error("Bad", key, 3, "x") records "Error: Bad 3 x". The keyed Warning and Information
        /// overloads drop their arguments.
        /// </summary>
        public void Error(string stMessage, string stMessageKey, params object[] messageArguments) => Error(stMessage + " " + string.Join(" ", messageArguments));

        public void Warning(string stMessage) => Messages.Add("Warning: " + stMessage);

        public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) => Warning(stMessage);

        public void Information(string stMessage) => Messages.Add("Information: " + stMessage);

        public void Information(string stMessage, string stMessageKey, params object[] messageArguments) => Information(stMessage);

        /// <summary>
        /// Both overloads return the default answer, so a job that prompts takes its default path.
        /// </summary>
        public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult) => defaultResult;

        public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments) => defaultResult;
    }
}
