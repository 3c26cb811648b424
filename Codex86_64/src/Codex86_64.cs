/*
 * Assembles a list of x86-64 code entries into one byte stream for a compiled unit. Callers append
 * entries and mark label definitions and uses by the index of the most recently appended entry.
 * Generate first shrinks near jumps to short ones until nothing changes, then turns each label use
 * into a byte distance. It then writes every entry in order, collecting relocations and breakpoint
 * successor offsets, and passes error text to the parse tree. Entries can be machine instructions,
 * jumps whose size depends on their form, jump tables of 4-byte offsets, inline constant bytes or
 * zero-size text lines, and GenerateDisassembly walks the same list to print addresses and text.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.CodeAnalysis;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Resources;

namespace PELTELOR.ElreVia.Codex86_64 
{
	#region CompiledCode 
	/// <summary>
	/// Holds the entry list and label table while code is being built. It also holds the generated
	/// byte stream, relocation list, flags and data location, which are the persisted fields.
	/// </summary>
	[TypeGuid("{D2C67B29-825F-4b1e-941B-F3D597587CA2}")]	
	[StorageVersion("3.4.2.0")] 
	public class CompiledCode : GenericObject2, ICompiledCode6
	{
		#region DeclareInstanceVars 
		[DefaultSerialization("RelocationList")]
		[StorageVersion("3.4.2.0")]
		private RelocationList m_rlRelocationList;
		[DefaultSerialization("flags")]
		[StorageVersion("3.4.2.0")]
		private CompiledCodeFlags m_flags;
		[DefaultSerialization("DataLocation")]
		[StorageVersion("3.4.2.0")]
		private IDataLocation m_datalocation;
		/// <summary>
		/// Serialized form of the code stream. Reading copies the stream into a new array, or
		/// returns an empty array when no stream exists. Writing replaces the stream with a
		/// MemoryStream over the given array, which keeps the length of that array.
		/// </summary>
		[DefaultSerialization("CodeBytes")]
		[StorageVersion("3.4.2.0")]
		private byte[] CodeBytes
		{ 
			get 
			{ 
				if(m_msCodeStream == null)
					return new byte[0];
				return m_msCodeStream.ToArray();
			}
			set 
			{
				m_msCodeStream = new MemoryStream(value);
			}
		}
		
		private MemoryStream m_msCodeStream;		
		/// <summary>
		/// Running sum of the sizes of entries passed to AppendEntry, taken at append time, so
		/// jumps are counted before any of them are shortened.
		/// </summary>
		private uint m_uiCurrentOffset = 0;		
		/// <summary>
		/// Entries in emission order; label definitions and uses refer to positions in this list.
		/// ClearListEntries sets it to null.
		/// </summary>
		private List<ICompiledCodeEntry> m_alCompiledEntries = new List<ICompiledCodeEntry>();		
		/// <summary>
		/// Labels by name, each holding the index of its defining entry and the index of every
		/// entry that uses it.
		/// </summary>
		private Dictionary<string, Label> m_htLabels = new Dictionary<string, Label>();	
		private ICPUx86_64 m_cpu;
		#endregion
		#region DeclareConstructors 
		public CompiledCode()
		{
			// required by persistence
		}
		
		/// <summary>
		/// DefineLabel, UseLabel, jump resolution and PadWithNops all need the cpu; the
		/// parameterless constructor leaves it null.
		/// </summary>
		public CompiledCode(ICPUx86_64 cpu)
		{
			m_cpu = cpu;
		}
		#endregion
		#region DeclareOperations 
		/// <summary>
		/// Addresses start at zero and advance by each entry's CodeSize, so they match offsets in
		/// the generated stream. A failing entry makes the result false, but the remaining entries
		/// are still written, one WriteLine per entry.
		/// </summary>
		public bool GenerateDisassembly(System.IO.TextWriter tw)
		{
			uint uiStartAddress = 0;
			bool bRet = true;
			StringBuilder sb = new StringBuilder();
			
			foreach(ICompiledCodeEntry cce in m_alCompiledEntries)
			{
				if(!cce.Disassemble(uiStartAddress, sb))
					bRet = false;
				tw.WriteLine(sb);
				sb.Length = 0;
				uiStartAddress += cce.CodeSize;
			}
			return bRet;
		}
		#endregion
		#region DeclareOperations_ICompiledCode6 
		#region DeclareOperations_ICompiledCode5 
		public IRelocationList RelocationList
		{
			get
			{
				return m_rlRelocationList;
			}
		}
		#endregion
		#region DeclareOperations_ICompiledCode4 
		public void GetCode(System.IO.BinaryWriter binwriter)
		{
            // Writes a copy of the whole stream regardless of its current position; the stream
            // must exist, from Generate or CodeBytes.
            binwriter.Write(m_msCodeStream.ToArray());
		}
		#endregion
		#region DeclareOperations_ICompiledCode3 
		public IDataLocation Location
		{
			get 
			{
				return m_datalocation;
			}
			set 
			{
				m_datalocation = value;
			}
		}
		#endregion
		#region DeclareOperations_ICompiledCode2 
		public int CodeSize
		{
			get 
			{
				// Length of the generated stream, not a sum of entry sizes; dereferences the
				// stream, so it must exist.
				return (int)m_msCodeStream.Length;
			}
		}
	
		public Stream GetCode()
		{
			// Returns the live stream, not a copy; after Generate its position is at the end, so a
			// reader must seek first.
			return m_msCodeStream;
		}
		
		public void ClearListEntries()
		{
			// Releases the entries and labels once the bytes exist. Afterwards Generate,
			// GenerateDisassembly and the label calls need a list again, while PadWithNops builds
			// a temporary one.
			m_alCompiledEntries.Clear();
			m_alCompiledEntries = null;
			
			m_htLabels.Clear();
			m_htLabels = null;
		}
	
		public bool GetFlag(CompiledCodeFlags flag)
		{
			// True only when every bit of flag is set; a zero flag always yields true.
			if((m_flags & flag) == flag)
				return true;
			return false;
		}
	
		public void SetFlag(CompiledCodeFlags flag, bool bSet)
		{
			if(bSet)
			{
				m_flags |= flag;
			}
			else
			{
				m_flags &= ~flag;
			}
		}
		#endregion
		#region DeclareOperations_ICompiledCode 
		public void Generate(ICompiledPOU cpou, ICPUx86_64 cpu)
		{
			// A fresh empty stream here means a failed jump optimization leaves CodeSize at zero
			// rather than at an earlier result.
			m_msCodeStream = new MemoryStream();
			if(!OptimizeJumpInstructions())
			{
				cpu.Assert(false, "Invalid jumps");
				return;
			}

			// Must follow OptimizeJumpInstructions, because the distances fixed here depend on the
			// jump sizes chosen there.
			ResolveReferences();
			uint uiCurrentOffset = 0;
			m_rlRelocationList = new RelocationList();
			m_msCodeStream = new MemoryStream();
			// Entries are written strictly in list order, so uiCurrentOffset is always the start
			// offset of the entry being written.
			BinaryWriter binwriter = new BinaryWriter(m_msCodeStream);
			for(int i = 0; i < m_alCompiledEntries.Count; i++)
			{
				ICompiledCodeEntry cce = m_alCompiledEntries[i];
				cce.WriteCode(binwriter);
				cce.AddRelocations(m_rlRelocationList, (int)uiCurrentOffset);

				// A breakpoint must cover at least cpu.BPLength bytes from this entry, so the
				// successor offset is pushed past enough following entries, and past any string
				// constants after them, since those are data. For example, with a BPLength of 5
				// and a 2-byte entry followed by a 4-byte one, the successor lies at offset + 6.
				IBreakpoint bp = cce.Breakpoint;
				if(bp != null)
				{
					bp.Offset = (int)uiCurrentOffset;
					int nBPInstr = (int)cce.CodeSize;

					for(int j = i + 1; nBPInstr < cpu.BPLength 
						|| (j < m_alCompiledEntries.Count - 1 
					    && m_alCompiledEntries[j] is StringConstantEntry); j++)
					{
						ICompiledCodeEntry cceFollowing = m_alCompiledEntries[j];
						nBPInstr += (int)cceFollowing.CodeSize;
					}
					cce.AddBreakpointSuccessors((int)uiCurrentOffset, 
						(int)(uiCurrentOffset + nBPInstr), this);
				}
				uiCurrentOffset += cce.CodeSize;

				// Error entries, created by AppendError with a leading ';', are reported to the
				// parse tree as compile errors.
				if(cce is StringEntry)
				{
					StringEntry se = cce as StringEntry;
					if(se.IsError())
						((IExprement)cpou.ParseTree).AddError(se.Text);
				}
			}
			binwriter.Flush();
			m_msCodeStream.Flush();
		}
	
		public uint uiCurrentOffset
		{
			// Counts sizes as they were at append time, so it can exceed the final offset once
			// jumps have been shortened.
			get 
			{
				return m_uiCurrentOffset;
			}
		}
	

		public void AppendComment(string stComment)
		{
			// Comments become zero-size entries that only appear in the disassembly; the ';'
			// prefix marks them as comments there.
			m_alCompiledEntries.Add(new StringEntry(false, ";" + stComment));
		}

		public void AppendError(string stError)
		{
			// Same as a comment, but flagged so that Generate reports the text as an error.
			m_alCompiledEntries.Add(new StringEntry(true, ";" + stError));
		}

		public void AppendEntry(ICompiledCodeEntry entry)
		{
			// For jumps this adds the near size, since every jump starts unshortened.
			m_uiCurrentOffset += (uint)entry.CodeSize;
			m_alCompiledEntries.Add(entry);
		}


		public string DefineLabel(string stLabel)
		{
			// A label marks the position right after the most recently appended entry, so at least
			// one entry must exist. A label first seen in UseLabel is completed here, and defining
			// a name again moves it to the new position.
			m_cpu.Assert(m_alCompiledEntries.Count > 0, "Resolve labels");
			Label l = FindLabel(stLabel);
			if(l == null)
			{
				l = new Label(stLabel, m_alCompiledEntries.Count - 1, true); 
				m_htLabels.Add(stLabel, l); 
				return stLabel;
			}
			l.Defined = true;
			l.InstructionIndex = m_alCompiledEntries.Count - 1;
			return stLabel;
		}
		
		public string UseLabel(string stLabel)
        {
			// The using entry is taken to be the most recently appended one, so the jump or jump
			// table must be appended before this call. A forward use creates an undefined label
			// that DefineLabel completes later.
			m_cpu.Assert(m_alCompiledEntries.Count > 0, "Resolve labels");
			Label l = FindLabel(stLabel);
			if(l == null)
			{
				l = new Label(stLabel, -1, false); 
				l.AddUsage(m_alCompiledEntries.Count - 1);
				m_htLabels.Add(stLabel, l); 
				return stLabel;
			}
			l.AddUsage(m_alCompiledEntries.Count - 1);
			return stLabel;
		}
		
		private Label FindLabel(string stLabel)
		{
			if(m_htLabels.ContainsKey(stLabel))
				return m_htLabels[stLabel];
			return null;
		}

		private bool OptimizeJumpInstructions()
		{
			// first determine how long a distance is from a jump to the definition of a label
			// if it fits into a byte, replace the near jump with a short jump
			// until no label is changed

			ICollection c = m_htLabels.Values;
			// Shrinking one jump shortens every distance that spans it, which may let other jumps
			// fit in a byte, so passes repeat until one changes nothing. Jumps only go from near
			// to short here, so the loop ends, and jumps carrying a breakpoint stay near.
			bool bLabelChanged;
			do
			{
				bLabelChanged = false;
				foreach(Label l in c)
				{
					if(!l.Defined)
					{
						// An undefined label stops generation before any bytes are resolved.
						m_cpu.Assert(false, "Label not defined");
						return false;
					}

					List<int> usages = l.Usages;
					int iDefinitionIndex = l.InstructionIndex;

					for(int i = 0; i < usages.Count; i++)
					{
						int nDistance = GetDistance(iDefinitionIndex, usages[i]);

						ICompiledCodeEntry cce = m_alCompiledEntries[usages[i]];
						if(cce is JumpInstructionEntry)
						{
							JumpInstructionEntry jie = cce as JumpInstructionEntry;
							// The cast keeps the two's complement bits for the range test: -3 fits
							// and 200 does not.
							bool bFitsIn8BitsSigned = Helper.FitsIn8BitsSigned((uint)nDistance);

							// A short jump cannot go back to near, so a distance that has grown
							// out of range is reported as failure.
							if(jie.bShortDistance && !bFitsIn8BitsSigned)
							{
								m_cpu.Assert(false, "");
								return false;
							}

							if(!jie.bShortDistance && bFitsIn8BitsSigned && jie.Breakpoint == null)
							{
								jie.bShortDistance = true;
								bLabelChanged = true;
							}
						}
						else if(!(cce is JumpTable))
						{
							// Only jumps and jump tables may use labels; jump table slots stay 4
							// bytes and are never resized.
							m_cpu.Assert(false, "Invalid jump instruction");
							return false;
						}
					}
				}
			}while(bLabelChanged);
			return true;
		}
		
		private void ResolveReferences()
		{
			// Unlike the optimizer, this loop does not return on a failed Assert call and
			// processes every use. Each jump gets its final bytes from the cpu, and each jump
			// table slot gets its offset.
			foreach(Label l in m_htLabels.Values)
			{
				if(!l.Defined)
				{
					string st = string.Format("Label '{0}' not defined", l.LabelString);
					m_cpu.Assert(false, st);
				}

				List<int> usages = l.Usages;
				int iDefinitionIndex = l.InstructionIndex;

				for(int i = 0; i < usages.Count; i++)
				{
					int nDistance = GetDistance(iDefinitionIndex, usages[i]);

					ICompiledCodeEntry cce = m_alCompiledEntries[usages[i]];
					bool bError = false;
					if(cce is JumpInstructionEntry)
					{
						JumpInstructionEntry jie = cce as JumpInstructionEntry;
						// False means the encoded jump length differs from the size that was used
						// when distances were measured.
						if(!jie.ResolveLabel(nDistance, m_cpu))
							bError = true;
					}
					else if(cce is JumpTable)
					{
						JumpTable jt = cce as JumpTable;
						jt.ResolveLabel(nDistance, l.LabelString);
					}
					else
						bError = true;	

					if(bError)
					{
						string st = string.Format("Unable to resolve label '{0}'", l.LabelString);
						m_cpu.Assert(false, st);
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the distance between two instructions; the instructions can either occur
		/// before or after the instruction
		/// </summary>
		private int GetDistance(int iDefinition, int iUsage)
		{

			// Measures from the end of the using entry to the position after the defining entry.
			// Forward, it sums the entries after the use up to and including the definition;
			// backward, it sums the entries after the definition up to and including the use, then
			// negates. For example, a jump at index 4 to a label at index 1, with entries 2 to 4
			// sized 3, 1 and 2, gives -6.
			bool bNegate = false;
			int iStart = iUsage;
			int iEnd = iDefinition;

			if(iUsage > iDefinition)
			{
				bNegate = true;
				iStart = iDefinition;
				iEnd = iUsage;
			}

			int nDistance = 0;
			// start one above the jump instruction; calculation must start after the instruction
			for(int i = iStart + 1; i <= iEnd; i++)
			{
				ICompiledCodeEntry cce = m_alCompiledEntries[i];
				nDistance += (int)cce.CodeSize;
			}

			// From this compiler version on, entries after the end index that are not instructions
			// are skipped without counting their size. Then each following entry marked as NOP
			// adds its size. An instruction entry must follow the end index, or the scan runs past
			// the list.
			if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
			{
				while (!m_alCompiledEntries[++iEnd].IsInstruction())
					;
				while (m_alCompiledEntries[iEnd].IsNOP)
				{
					ICompiledCodeEntry cce = m_alCompiledEntries[iEnd++];
					nDistance += (int)cce.CodeSize;
				}
			}

			if(bNegate)
				nDistance *= -1;

			return nDistance;
		}
		
		/// <summary>
		/// Appends nSizeBytes of NOP code to the end of the generated stream, and zero returns at
		/// once. After ClearListEntries, a temporary list gathers the entries added during
		/// AppendNops and is discarded afterwards. Only entries added during that call are written,
		/// and they update neither labels nor relocations.
		/// </summary>
		public void PadWithNops(int nSizeBytes)
		{
			if(nSizeBytes == 0)
				return;
			
			BinaryWriter bw = new BinaryWriter(m_msCodeStream);
			// Seeking to the end keeps the existing bytes even if a reader of GetCode() moved the
			// position.
			bw.Seek(0, SeekOrigin.End);
			
			bool bCreateEntries = false;
			if(m_alCompiledEntries == null)
			{
				m_alCompiledEntries = new List<ICompiledCodeEntry>();
				bCreateEntries = true;
			}
			
			int nOffset = m_alCompiledEntries.Count;
			m_cpu.AppendNops(nSizeBytes);

			for(int i = nOffset; i < m_alCompiledEntries.Count; i++)
			{
				m_alCompiledEntries[i].WriteCode(bw);
			}
			
			if(bCreateEntries)
			{
				m_alCompiledEntries.Clear();
				m_alCompiledEntries = null;
			}
		}
		#endregion
		#region DeclareOperations_ICompiledCode6 
		/// <summary>
		/// No work is needed here, since Generate already collects relocations.
		/// </summary>
		public void FinishRelocations(ICompileContext comcon)
		{
		}
		#endregion 
		#endregion
	}

	/// <summary>
	/// Fixed machine code bytes for one instruction, with an optional relocation area and
	/// breakpoint.
	/// </summary>
	internal class InstructionEntry : ICompiledCodeEntry
	{
		public InstructionEntry(byte[] byInstruction)
		{
			m_byInstruction = byInstruction;
		}
		
		#region ICompiledCodeEntry Member

		public virtual uint CodeSize
		{
			get { 
				return (uint)m_byInstruction.Length;
			}
		}

		public void WriteCode(BinaryWriter bw)
		{
			bw.Write(m_byInstruction);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb)
		{
			return Codex86_64Disassembler.DisassembleInstruction(m_byInstruction, uiStartAddress, m_bpBreakpoint != null, sb);
		}

		public void AddRelocations(RelocationList rl, int nCurrentOffset)
		{
			// Records the area at the instruction's start offset within the code; a negative area
			// adds nothing.
			if(this.m_sbyArea >= 0)
				rl.AddRelocation(m_sbyArea, nCurrentOffset);
		}
		
		/// <summary>
		/// A plain instruction's only successor is the offset that Generate computed past the
		/// breakpoint's range; it is called only when a breakpoint is set.
		/// </summary>
		public virtual void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
			m_bpBreakpoint.AddAssemblySuccessor(nSuccessorOffset);
		}

		public bool IsInstruction()
		{
			return true;
		}

		public bool IsNOP
		{
			get
			{
				return m_bNOP;
			}
			set
			{
				m_bNOP = value;
			}
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				return m_bpBreakpoint;
			}
			set
			{
				m_bpBreakpoint = value;
			}
		}
		#endregion
		
		public byte[] Instruction
		{
			get 
			{
				return m_byInstruction;
			}
			set
			{ 
				m_byInstruction = value;
			}
		}

		public sbyte Area
		{ 
			set 
			{ 
				m_sbyArea = value;
			}
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
			if(m_sbyArea >= 0)
				rl.AddRelocation(m_sbyArea, nCurrentOffset);
		}
		
		/// <summary>
		/// Null for a jump until its label is resolved.
		/// </summary>
		protected byte[] m_byInstruction;
		private IBreakpoint m_bpBreakpoint;
		private bool m_bNOP;
		/// <summary>
		/// The variable is -1 if the instruction does not have an address reference
		/// </summary>
		private sbyte m_sbyArea = -1;

		#region IBranchEntry Member

		public virtual bool IsBranch()
		{
			return false;
		}

		#endregion
	}

	#region MultipleInstructionEntry
	/// <summary>
	/// Groups several instructions into one entry, so labels and distances treat them as a unit.
	/// Its size is the sum of its parts, and it takes no breakpoint and records no relocations.
	/// </summary>
	internal class MultipleInstructionEntry : ICompiledCodeEntry
	{
		public MultipleInstructionEntry()
		{
		}
		
		#region ICompiledCodeEntry Member

		public uint CodeSize
		{
			get {
				uint size = 0;
				foreach(InstructionEntry ie in m_alInstructions)
					size += ie.CodeSize;
				return size;
			}
		}

		public void WriteCode(BinaryWriter bw)
		{
			foreach(InstructionEntry ie in m_alInstructions)
				ie.WriteCode(bw);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb)
		{
			// Each instruction is disassembled at its own address within the group, with CRLF
			// between lines and none after the last, since the caller ends the line.
			bool bRet = true;
			for(int i = 0; i < m_alInstructions.Count; i++)
			{
				InstructionEntry ie = m_alInstructions[i];
				if(!Codex86_64Disassembler.DisassembleInstruction(ie.Instruction, uiStartAddress, false, sb))
					bRet = false;
				if(i != m_alInstructions.Count - 1)
					sb.Append("\r\n");
				uiStartAddress += ie.CodeSize;
			}
			return bRet;
		}

		public void AddRelocations(RelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
		}
		
		public bool IsInstruction()
		{
			return true;
		}

		public bool IsNOP
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion
		
		public void Add(InstructionEntry ie)
		{
			m_alInstructions.Add(ie);
		}
		#region IBranchEntry Member

		public bool IsBranch()
		{
			return false;
		}

		#endregion

		private List<InstructionEntry> m_alInstructions = new List<InstructionEntry>();
	}
	#endregion
	
	/// <summary>
	/// A jump whose bytes are produced only when its label is resolved; until then its size is
	/// predicted from the chosen form.
	/// </summary>
	internal class JumpInstructionEntry : InstructionEntry
	{
		public JumpInstructionEntry(Condition condition)
			:base(null)
		{
			m_condition = condition;
		}
		
		public override uint CodeSize
		{
			get
			{
				// Before resolution the size is 5 for a near unconditional jump, 6 for a near
				// conditional one and 2 for the short form, matching the x86 rel32 JMP, rel32 Jcc
				// and rel8 encodings.
				if(m_byInstruction == null)
				{
					if(!m_bShortDistance)
					{
						if(m_condition == Condition.UNDEFINED)
							return 5;
						else
							return 6;
					}
					else
						return 2;
				}
				else
				{
					return base.CodeSize;
				}
			}
		}

		/// <summary>
		/// Breakpoints: adds the successors of this jump, i.e. the following
		/// instruction for conditional jumps and the jump target
		/// </summary>
		public override void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
			// Only a conditional jump can fall through to the next offset.
			if(m_condition != Condition.UNDEFINED)
				Breakpoint.AddAssemblySuccessor(nSuccessorOffset);
			// The target offset depends on the compiler version. From 3.5.13 on, the distance
			// counts from the end of the jump, so the jump length is added; from 3.5.8, a zero
			// distance becomes the jump length; earlier versions use the stored distance as is.
			// For example, a 2-byte jump at offset 10 with distance 6 targets 18 on the newest
			// versions.
			int nDistance = m_nDistance;
			if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
				nDistance += m_byInstruction.Length;
			else if(nDistance == 0
				&& APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
				nDistance = m_byInstruction.Length;
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + nDistance);
		}

		/// <summary>
		/// Resolves the jump instruction to undefined labels
		/// </summary>
		public bool ResolveLabel(int nDistance, ICPUx86_64 cpu)
		{
			// Kept for AddBreakpointSuccessors, which computes the jump target from it.
			m_nDistance = nDistance;
			byte[] byInstruction = cpu.MakeJump(m_condition, nDistance, Breakpoint != null);

			// The result is true only if the encoded length equals the size assumed during
			// distance measurement and agrees with the near or short form chosen.
			bool bChanged = true;
			if(byInstruction.Length != CodeSize)
				bChanged = false;
			if(byInstruction.Length < 5 && !m_bShortDistance)
				bChanged = false;
			if(byInstruction.Length > 2 && m_bShortDistance)
				bChanged = false;

			// The bytes are stored even on a mismatch, so from now on CodeSize reports their real
			// length.
			m_byInstruction = byInstruction;
			return bChanged;
		}

		public override bool IsBranch()
		{
			return true;
		}

		public bool bShortDistance
		{
			get 
			{
				return m_bShortDistance;
			}
			set
			{
				m_bShortDistance = value;
			}
		}
		
		private bool m_bShortDistance;
		/// <summary>
		/// Distance to the label as GetDistance measures it, from the end of this jump.
		/// </summary>
		private int m_nDistance;
		private Condition m_condition = Condition.UNDEFINED;
	}

	/// <summary>
	/// A table of 4-byte offsets, one per value from start to end inclusive, each slot naming a
	/// label. It uses labels like a jump but is data, not an instruction; for example, start 3 and
	/// end 7 give 5 slots and 20 bytes.
	/// </summary>
	public class JumpTable : ICompiledCodeEntry
	{
		public JumpTable(TypeClass tc, long lStart, long lEnd)
		{ 
			m_tc = tc;
			m_lStart = lStart;
			m_lEnd = lEnd;
			m_arLabels = new string[(int)(m_lEnd - m_lStart + 1)];
			m_arOffsets = new int[(int)(m_lEnd - m_lStart + 1)];
		}
		
		#region ICompiledCodeEntry Member

		public bool IsInstruction()
		{
			return false;
		}

		public bool IsNOP
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public void WriteCode(BinaryWriter bw)
		{
			// BinaryWriter writes each offset as a 4-byte little-endian int.
			for(int i = 0; i < m_arOffsets.Length; i++)
			{
				bw.Write(m_arOffsets[i]);
			}
		}

		public uint CodeSize
		{
			get 
			{
				return Length * 4;
			}
		}

		public void AddRelocations(RelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
		}

		public bool IsBranch()
		{
			return false;
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
		#endregion

		public void AddLabel(string stLabel, long lValue)
		{
			// The slot index is the value minus start; a value outside start..end throws
			// IndexOutOfRangeException.
			int nOffset = (int)(lValue - m_lStart);
			m_arLabels[nOffset] = stLabel;
		}

		public void UseLabels(CompiledCode cc)
		{
			// Must run right after the table is appended, because UseLabel ties each use to the
			// last entry. Every slot needs a label, since a null name cannot be a dictionary key.
			for(int i = 0; i < m_arLabels.Length; i++)
				cc.UseLabel(m_arLabels[i]);
		}

		public bool ResolveLabel(int nDistance, string stLabel)
		{
			// Offsets are relative to the table's start: the table's size plus the distance from
			// its end. For example, a 3-slot table (12 bytes) whose label lies 20 bytes after it
			// stores 32; only the first slot with that label is set.
			uint uiOffset = CodeSize;
			for(int i = 0; i < m_arLabels.Length; i++)
			{
				if(m_arLabels[i] == stLabel)
				{
					m_arOffsets[i] = (int)(uiOffset + nDistance);
					return true;
				}
			}
			return false;
		}

		public uint Start
		{
			get 
			{
				return (uint)m_lStart;
			}
		}

		public long End
		{
			get 
			{
				return m_lEnd;
			}
		}

		public TypeClass TypeClass
		{
			get 
			{ 
				return m_tc;
			}
		}

		public uint Length
		{
			get 
			{
				return (uint)(m_lEnd - m_lStart + 1);
			}
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb)
		{
			string s = string.Format(";Begin jumptable: {0} - {1}", this.Start, this.End);
			sb.Append(s + Environment.NewLine);
			// Targets are printed as table address plus offset, matching the start-relative
			// offsets set by ResolveLabel.
			uint uiTableAddress = uiStartAddress;
			for(int i = 0; i < this.Length; i++)
			{
				sb.AppendFormat("{0:X8}\t{1:X8}\t(@{2:X8})\r\n", 
					uiTableAddress, 
					m_arOffsets[i],
					uiStartAddress + m_arOffsets[i]);
				uiTableAddress += 4;
			}
			sb.Append(";End jumptable");
			return true;
		}

		private long m_lStart;
		private long m_lEnd;
		private string[] m_arLabels;
		private int[] m_arOffsets;
		private TypeClass m_tc;
	}
	
	/// <summary>
	/// Inline constant bytes in the code stream, kept with their source text for the disassembly.
	/// They are not instructions, so a breakpoint's range extends past them.
	/// </summary>
	public class StringConstantEntry : ICompiledCodeEntry
	{
		public StringConstantEntry(string st, byte[] bytes)
		{
			m_st = st;
			m_byConstant = bytes;
		}
		
		public uint CodeSize
		{
			get 
			{
				return (uint)m_byConstant.Length;
			}		
		}

		public void WriteCode(BinaryWriter bw)
		{
			bw.Write(m_byConstant);
		}

		public void AddRelocations(RelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
		}

		public bool IsInstruction()
		{
			return false;
		}

		public bool IsNOP
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb)
		{
			sb.Append(";Begin constant:\r\n");
			sb.Append(";" + m_st + "\r\n");
			
			string st;
			
			// Bytes are printed in hex, four per line, with a running address; a 6-byte constant
			// gives one line of 4 bytes and a second line of 2 bytes at address + 4.
			uint uiRunningAddress = uiStartAddress;
			string small = string.Empty;
			int nCount = 0;
			for(int i = 0; i < m_byConstant.Length; i++)
			{
				small += string.Format("{0:X2}", m_byConstant[i]);
				nCount++;
				if(nCount == 4)
				{
					st = string.Format("{0:X8}\t{1}\r\n", uiRunningAddress, small);
					sb.Append(st);
					small = string.Empty;
					uiRunningAddress += 4;
					nCount = 0;
				}
			}
			if(small.Length > 0)
			{
				st = string.Format("{0:X8}\t{1}\r\n", uiRunningAddress, small);
				sb.Append(st);
			}
			
			sb.Append(";End constant");
			return true;
		}

		public bool IsBranch()
		{
			return false;
		}
	
		private byte[] m_byConstant;
		private string m_st;
	}
	
	/// <summary>
	/// A zero-size line of text for the disassembly, either a comment or an error that Generate
	/// reports.
	/// </summary>
	public class StringEntry : ICompiledCodeEntry
	{
		public StringEntry(bool bError, string st)
		{
			m_bError = bError;
			m_stText = st;
		}
		
		public uint CodeSize
		{
			get 
			{
				return 0;
			}
		}

		public void WriteCode(BinaryWriter bw)
		{
		}

		public void AddRelocations(RelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, int nSuccessorOffset, CompiledCode cc)
		{
		}

		public bool IsInstruction()
		{
			return false;
		}

		public bool IsNOP
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				return null; 
			}
			set
			{
			}
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb)
		{
			sb.Append(m_stText);
			return true;
		}

		public bool IsBranch()
		{
			return false;
		}
		
		public string Text
		{ 
			get
			{ 
				return m_stText;
			}
		}
		
		public bool IsError()
		{
			return m_bError;
		}
	
		private string m_stText = string.Empty;
		private bool m_bError = true;
	}
	
	public class Helper 
	{
		/// <summary>
		/// True when the 32-bit two's complement value lies in -128..127: clearing the low 7 bits
		/// must leave all zeros (0..127) or all ones (-128..-1). For example, 0xFFFFFF80 (-128)
		/// fits and 0x80 (128) does not.
		/// </summary>
		public static bool FitsIn8BitsSigned(uint ui)
		{
			uint uiAnded = ui & ~0x7Fu;
			if(uiAnded == ~0x7Fu
				|| uiAnded == 0)
				return true;
			return false;
		}
	}
	#endregion
}
