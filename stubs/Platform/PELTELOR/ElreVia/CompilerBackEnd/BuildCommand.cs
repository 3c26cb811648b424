// Stand-in for the IDE platform: the batch command "build FILE" (in no menu: Build > Build builds the
// project's application). It compiles a project file for the processor of its device with that
// processor's code generator and prints the code as disassembly; the errors of the build are
// reported as error messages.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    [TypeGuid("{2E6A9C41-7D35-4B18-A0F2-5C8E1D3B7A94}")]
    public class BuildCommand : IStandardCommand
    {
        public Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public string Name => "Build";

        public string Description => "Builds a project file and shows its code";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public string[] BatchCommand => new[] { "build" };

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI() { }

        public void RemovedFromUI() { }

        public string[] CreateBatchArguments() => null;

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments == null || arguments.Length != 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
            RiscCompiler compiler = new RiscCompiler();
            bool bOk = compiler.Build(File.ReadAllText(arguments[0]));
            if (bOk && compiler.POUs.Any(p => p.CompiledCode != null))
                compiler.WriteCompileInfo(CompileInfo.FileOf(arguments[0]));
            IMessageStorage storage = SystemInstances.MessageStorage;
            string stListing = compiler.Listing();
            if (stListing.Length > 0)
                storage.AddMessage(ScriptMessageCategory.Instance, new Message(stListing.TrimEnd('\n'), Severity.Information));
            foreach (string stError in compiler.Errors)
                storage.AddMessage(ScriptMessageCategory.Instance, new Message(stError, Severity.Error));
            storage.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format("Build for {0}: {1} POUs, {2} errors", compiler.Processor, compiler.POUs.Count, compiler.Errors.Count), bOk ? Severity.Information : Severity.Error));
        }
    }
}
