/*
 * Checks how a script error sent through Common.Error reaches whichever message service the engine
 * currently holds. ReportError swaps in a given service, reports one error with a key and two
 * arguments, and then puts the previous service back. One test reads what the launcher's console
 * service wrote to standard error. Another reads what a recording service got. A third checks that
 * a fresh PseudoMessageService holds no error.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ScriptDriverProjects;
using PELTELOR.ElreVia.ScriptEngine;
using Xunit;

namespace ElreVia.Tests.Scripting
{
    public class ScriptEngineTests
    {
        /// <summary>
        /// Records only errors; warnings and information are dropped, and prompts return their
        /// default. The keyed overload joins text, key and arguments with bars, so the recorded
        /// entry shows which overload the engine called.
        /// </summary>
        private class Messages : IMessageService
        {
            public readonly List<string> Errors = new List<string>();

            public void Error(string stMessage) => Errors.Add(stMessage);
            public void Error(string stMessage, string stMessageKey, params object[] messageArguments) => Errors.Add(stMessage + "|" + stMessageKey + "|" + string.Join(",", messageArguments));
            public void Warning(string stMessage) { }
            public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) { }
            public void Information(string stMessage) { }
            public void Information(string stMessage, string stMessageKey, params object[] messageArguments) { }
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult) => defaultResult;
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments) => defaultResult;
        }

        private static void ReportError(IMessageService messages)
        {
            // The engine exists only after Host.Start; the cast to Engine gives access to
            // SetMessageService.
            Host.Start();
            var engine = (Engine)SystemInstances.Engine;
            IMessageService saved = engine.MessageService;
            engine.SetMessageService(messages);
            // The finally restores the saved service, so a throwing report does not leave the test
            // service in place for later tests.
            try { Common.Error("No device PLC1", "DeviceNotFound", "PLC1", 2); }
            finally { engine.SetMessageService(saved); }
        }

        [Fact]
        public void ScriptErrorReachesTheConsoleServiceOfTheLauncherWithKeyAndArguments()
        {
            // Standard error is redirected into a StringWriter and always set back in the finally,
            // even when reporting fails.
            System.IO.TextWriter saved = System.Console.Error;
            var written = new System.IO.StringWriter();
            System.Console.SetError(written);
            try { ReportError(new global::ElreVia.ConsoleMessageService(true)); }
            finally { System.Console.SetError(saved); }
            // EndsWith skips whatever the console service writes before ": "; the key and the
            // arguments follow the text in brackets, the arguments joined by ", ".
            Assert.EndsWith(": No device PLC1 [DeviceNotFound: PLC1, 2]", written.ToString().TrimEnd());
        }

        [Fact]
        public void ServiceWithoutKeysGetsTheTextAlone()
        {
            var messages = new Messages();
            ReportError(messages);
            // A single bare entry means the plain Error overload was called, with neither key nor
            // arguments.
            Assert.Equal(new[] { "No device PLC1" }, messages.Errors);
        }

        [Fact]
        public void PseudoMessageServiceCatchesNoError()
        {
            IErrorCatchingMessageService service = new PseudoMessageService();
            // The interface variable does not expose Dispose, so the cast is needed for the using
            // block; nothing was reported, so ErrorMessage stays null.
            using ((System.IDisposable)service)
                Assert.Null(service.ErrorMessage);
        }
    }
}
