// Stand-in for the IDE platform: the arguments of BeforeCompile; a handler's messages are messages
// of the compile (category Build).
using System;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class BeforeCompileEventArgs : CompileEventArgs
    {
        public BeforeCompileEventArgs(Guid applicationGuid) : base(applicationGuid)
        {
        }

        public void AddMessage(IMessage message)
        {
            SystemInstances.MessageStorage.AddMessage(BuildMessageCategory.Instance, message);
        }
    }
}
