using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM
{
	/// <summary>
	/// One 32-bit word of ARM code: an instruction, a branch to a label, or a word of the constant
	/// pool, which may carry a relocation of a data area.
	/// </summary>
	public class InstructionEntry : IRiscCompiledCodeEntry
	{
		private int m_iArea = -1;
		/// <summary>The distance of a branch to its label, once resolved.</summary>
		private int? m_nDistance;

		public InstructionEntry(uint uiInstruction)
		{
			Instruction = uiInstruction;
		}

		public uint Instruction { get; set; }

		/// <summary>A word of the constant pool, no instruction.</summary>
		public bool IsData { get; set; }

		public IBreakpoint Breakpoint { get; set; }

		public uint CodeSize { get { return 4; } }

		public string ErrorMessage { get { return null; } }

		public bool IsInstruction()
		{
			return !IsData;
		}

		public void SetRelocation(int iArea)
		{
			m_iArea = iArea;
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			bw.Write(BackEnd.Options.MotorolaByteOrder ? BitHelper.Swap(Instruction) : Instruction);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			sb.AppendFormat("{0:X8} {1} {2:X8}:\t", uiStartAddress, Breakpoint != null ? "BP" : "  ", Instruction);
			if (IsData)
			{
				sb.AppendFormat(".WORD  \t0x{0:X8}", Instruction);
				if (m_iArea >= 0)
					sb.AppendFormat(" (area {0})", m_iArea);
				return true;
			}
			return ARMDisassembler.DisassembleInstruction(Instruction, uiStartAddress, sb);
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
			if (m_iArea >= 0)
				rl.AddRelocation(m_iArea, nCurrentOffset);
		}

		/// <summary>A branch goes on to its target, and to the next word unless it is taken always.</summary>
		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			if (m_nDistance == null || (Instruction >> 28) != ARM.SA_COP_AL)
				Breakpoint.AddAssemblySuccessor(nCurrentOffset + 4);
			if (m_nDistance != null)
				Breakpoint.AddAssemblySuccessor(nCurrentOffset + 4 + m_nDistance.Value);
		}

		/// <summary>
		/// The distance counts from the end of this word; the branch counts in words from the
		/// word after the next one (the PC reads 8 ahead).
		/// </summary>
		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			BackEnd.Assert(nDistance % 4 == 0, "Jump to unaligned address");
			m_nDistance = nDistance;
			Instruction = (Instruction & 0xFF000000) | ((uint)((nDistance - 4) >> 2) & 0x00FFFFFF);
			return true;
		}
	}
}
