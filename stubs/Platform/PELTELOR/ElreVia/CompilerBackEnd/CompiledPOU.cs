// Stand-in for the IDE platform: a POU of the project as the compiler compiles it: its variables
// in the global data area, its statements, and the code that the back end made for it.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CompiledPOU : ICompiledPOU5, ICompiledPOU3, ISignature
    {
        public CompiledPOU(string stName)
        {
            Name = stName;
        }

        public string Name { get; }

        public int CodeGeneratorStackSize { get; set; }

        /// <summary>The checksum of the POU's code (of its texts, where a project's application is compiled).</summary>
        public uint Checksum { get; set; }

        /// <summary>The variables by name, the inputs first in their order.</summary>
        public Dictionary<string, SourceVariable> Variables { get; } = new Dictionary<string, SourceVariable>(System.StringComparer.OrdinalIgnoreCase);

        public List<SourceVariable> Inputs { get; } = new List<SourceVariable>();

        /// <summary>The tokens of the body between the declarations and the end of the POU.</summary>
        public List<string> Body { get; } = new List<string>();

        public RiscCompiledCode Code { get; set; }

        /// <summary>Address of the code in the code area.</summary>
        public uint CodeAddress { get; set; }

        public IDataLocation FPDataLocation { get; set; }

        // The language-model view of the POU: its name, as a program without attributes.
        string ISignature.OrgName => Name;
        System.Guid ISignature.ObjectGuid => System.Guid.Empty;
        System.Guid ISignature.MessageGuid => System.Guid.Empty;
        System.Guid ISignature.ParentObjectGuid => System.Guid.Empty;
        Operator ISignature.POUType => Operator.PROGRAM;
        IVariable[] ISignature.All => new IVariable[0];
        string ISignature.LibraryPath => null;
        string[] ISignature.Attributes => new string[0];
        bool ISignature.HasAttribute(string stAttribute) => false;
        string ISignature.GetAttributeValue(string stAttribute) => null;
        bool ISignature.GetFlag(SignatureFlag flag) => false;
        IVariable ISignature.this[string stName] => null;

        IVariable[] ISignature.Inputs => new IVariable[0];

        IVariable[] ISignature.Outputs => new IVariable[0];

        IVariable[] ISignature.InOuts => new IVariable[0];

        IVariable[] ISignature.AllInputs => new IVariable[0];

        ISignature[] ISignature.SubSignatures => new ISignature[0];

        /// <summary>Its index among the POUs of the build.</summary>
        public int SignatureId { get; set; }

        /// <summary>Its statements as the language model that a code generator walks.</summary>
        public ISequenceStatement ParseTree { get; set; }

        /// <summary>The code that a code generator (not a RISC back end) made for it.</summary>
        public ICompiledCode CompiledCode { get; set; }

        /// <summary>The code generator's disassembly of CompiledCode.</summary>
        public string Disassembly { get; set; }

        int ICompiledPOU.ScratchSize => 0;
        bool ICompiledPOU.GetFlag(CompiledPOUFlags flag) => false;
        int ISignature.Size => 0;
        int ISignature.CalleeSize => 0;
    }
}
