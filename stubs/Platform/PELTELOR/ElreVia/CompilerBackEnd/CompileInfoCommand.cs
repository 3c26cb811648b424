// Stand-in for the IDE platform: the "Compile information" command. It reads the compile
// information that the last build of a project file kept beside it and prints each POU's compiled
// code as reloaded: address, size, relocations, the disassembly of its code bytes and the bytes.
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    [TypeGuid("{6B0E4F27-93A1-4C5D-8E62-1D7F3A9B5C08}")]
    public class CompileInfoCommand : MenuCommand
    {
        public override Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public override string Name => "Compile information";

        public override string Description => "Shows the compiled code that the last build of a project file kept";

        public override string[] BatchCommand => new[] { "compileinfo" };

        public override string[] CreateBatchArguments()
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? new[] { dlg.FileName } : null;
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments == null || arguments.Length != 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
            IMessageStorage storage = SystemInstances.MessageStorage;
            string stFile = CompileInfo.FileOf(arguments[0]);
            if (!System.IO.File.Exists(stFile))
            {
                storage.AddMessage(ScriptMessageCategory.Instance, new Message("No compile information: " + stFile + " does not exist (build the project first)", Severity.Error));
                return;
            }
            RiscCompiler compiler = new RiscCompiler();
            try
            {
                compiler.ReadCompileInfo(stFile);
            }
            catch (Exception e) when (e is CompileException || e is System.Xml.XmlException || e is FormatException)
            {
                storage.AddMessage(ScriptMessageCategory.Instance, new Message(stFile + ": " + e.Message, Severity.Error));
                return;
            }
            storage.AddMessage(ScriptMessageCategory.Instance, new Message(compiler.Listing().TrimEnd('\n'), Severity.Information));
            storage.AddMessage(ScriptMessageCategory.Instance, new Message(string.Format("Compile information for {0}: {1} POUs", compiler.Processor, compiler.POUs.Count), Severity.Information));
        }
    }
}
