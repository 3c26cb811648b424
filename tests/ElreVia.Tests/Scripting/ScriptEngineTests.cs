using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ScriptDriverProjects;
using PELTELOR.ElreVia.ScriptEngine;
using Xunit;

namespace ElreVia.Tests.Scripting
{
    public class ScriptEngineTests
    {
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

        private class KeyedMessages : Messages, IMessageService3
        {
        }

        private static List<string> ReportError(Messages messages)
        {
            Host.Start();
            var engine = (Engine)SystemInstances.Engine;
            IMessageService saved = engine.MessageService;
            engine.SetMessageService(messages);
            try { Common.Error("No device PLC1", "DeviceNotFound", "PLC1", 2); }
            finally { engine.SetMessageService(saved); }
            return messages.Errors;
        }

        [Fact]
        public void ScriptErrorGoesToTheEngineServiceWithKeyAndArguments()
        {
            Assert.Equal(new[] { "No device PLC1|DeviceNotFound|PLC1,2" }, ReportError(new KeyedMessages()));
        }

        [Fact]
        public void ServiceWithoutKeysGetsTheTextAlone()
        {
            Assert.Equal(new[] { "No device PLC1" }, ReportError(new Messages()));
        }

        [Fact]
        public void PseudoMessageServiceCatchesNoError()
        {
            IErrorCatchingMessageService service = new PseudoMessageService();
            using ((System.IDisposable)service)
                Assert.Null(service.ErrorMessage);
        }
    }
}
