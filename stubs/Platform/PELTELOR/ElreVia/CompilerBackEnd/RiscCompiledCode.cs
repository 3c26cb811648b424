// Stand-in for the IDE platform: the code that a RISC back end emits for one POU. It keeps the
// entries and labels, resolves the labels, writes the bytes, collects the relocations and
// breakpoints, and gives the disassembly.
using System.Collections.Generic;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class RiscCompiledCode : IRiscCompiledCode5, ICompiledCode
    {
        private readonly IRiscBackEnd _backEnd;
        private readonly List<IRiscCompiledCodeEntry> _entries = new List<IRiscCompiledCodeEntry>();
        private readonly Dictionary<string, IRiscLabel> _labels = new Dictionary<string, IRiscLabel>();
        private Breakpoint _pendingBreakpoint;

        public RiscCompiledCode(IRiscBackEnd backEnd)
        {
            _backEnd = backEnd;
        }

        public IList<IRiscCompiledCodeEntry> InstructionList => _entries;

        public IDictionary<string, IRiscLabel> LabelTable => _labels;

        public IBreakpoint PendingBreakpoint => _pendingBreakpoint;

        public byte[] Code { get; private set; }

        public RelocationList Relocations { get; } = new RelocationList();

        public List<Breakpoint> Breakpoints { get; } = new List<Breakpoint>();

        /// <summary>The errors that entries of the code carry.</summary>
        public List<string> Errors { get; } = new List<string>();

        /// <summary>Appends an entry; the pending breakpoint goes to the next instruction.</summary>
        public int AppendEntry(IRiscCompiledCodeEntry entry)
        {
            if (_pendingBreakpoint != null && entry.IsInstruction())
            {
                entry.Breakpoint = _pendingBreakpoint;
                if (entry.Breakpoint != null)
                    _pendingBreakpoint = null;
            }
            _entries.Add(entry);
            return _entries.Count - 1;
        }

        public int GetOffset(int iEntry)
        {
            int nOffset = 0;
            for (int i = 0; i < iEntry; i++)
                nOffset += (int)_entries[i].CodeSize;
            return nOffset;
        }

        /// <summary>Distance from the end of the using entry's first word to the label's entry.</summary>
        public int GetDistance(int iLabelEntry, int iUsingEntry)
        {
            return GetOffset(iLabelEntry) - GetOffset(iUsingEntry) - 4;
        }

        private RiscLabel GetLabel(string stLabel)
        {
            IRiscLabel label;
            if (!_labels.TryGetValue(stLabel, out label))
                _labels[stLabel] = label = new RiscLabel();
            return (RiscLabel)label;
        }

        /// <summary>The last appended entry uses the label.</summary>
        public void UseLabel(string stLabel)
        {
            GetLabel(stLabel).UsageList.Add(_entries.Count - 1);
        }

        /// <summary>The label marks the next entry.</summary>
        public string DefineLabel(string stLabel)
        {
            GetLabel(stLabel).InstructionIndex = _entries.Count;
            return stLabel;
        }

        public void DefineBreakpoint(IExprement expr)
        {
            _pendingBreakpoint = new Breakpoint { AreaGPRegister = -1 };
            Breakpoints.Add(_pendingBreakpoint);
        }

        public void DefineBeforeCallBreakpoint(ICallExpression call)
        {
            DefineBreakpoint(call);
        }

        /// <summary>Resolves the labels, then writes the code and collects relocations and breakpoint successors.</summary>
        public void Generate(ICompiledPOU cpou)
        {
            foreach (KeyValuePair<string, IRiscLabel> kv in _labels)
            {
                if (kv.Value.InstructionIndex < 0)
                {
                    Errors.Add("Label " + kv.Key + " is not defined");
                    continue;
                }
                foreach (int iUse in kv.Value.Usages)
                    _entries[iUse].ResolveLabel(GetDistance(kv.Value.InstructionIndex, iUse), kv.Key, _backEnd);
            }
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            foreach (IRiscCompiledCodeEntry entry in _entries)
            {
                int nOffset = (int)ms.Position;
                entry.WriteCode(bw, _backEnd);
                entry.AddRelocations(Relocations, nOffset);
                if (entry.Breakpoint != null)
                    entry.AddBreakpointSuccessors(nOffset, this);
                if (entry.ErrorMessage != null)
                    Errors.Add(entry.ErrorMessage);
            }
            bw.Flush();
            Code = ms.ToArray();
        }

        /// <summary>The disassembly of the code from the given start address, one line per instruction.</summary>
        public string Disassemble(uint uiStartAddress)
        {
            StringBuilder sb = new StringBuilder();
            uint uiAddress = uiStartAddress;
            foreach (IRiscCompiledCodeEntry entry in _entries)
            {
                StringBuilder sbEntry = new StringBuilder();
                if (!entry.Disassemble(uiAddress, sbEntry, _backEnd))
                    sbEntry.Append(" ???");
                string stEntry = sbEntry.ToString().TrimEnd('\r', '\n');
                if (stEntry.Length > 0)
                    sb.Append(stEntry.Replace("\r\n", "\n")).Append('\n');
                uiAddress += entry.CodeSize;
            }
            return sb.ToString();
        }
    }
}
