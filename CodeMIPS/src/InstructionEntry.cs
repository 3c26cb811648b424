using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CodeMIPS
{
	/// <summary>
	/// One instruction word of MIPS code, with the relocation of a word that holds an address. A
	/// branch carries its label's distance in its offset field and, where it needs one, the NOP of
	/// its delay slot.
	/// </summary>
	public class InstructionEntry : IMIPSCompiledCodeEntry
	{
		private uint m_uiInstruction;
		private readonly bool m_bBranch;
		private bool m_bNeedsNop;
		private int m_iArea = -1;
		private string m_stError;

		public InstructionEntry(uint uiInstruction, bool bBranch = false)
		{
			m_uiInstruction = uiInstruction;
			m_bBranch = bBranch;
		}

		public uint Instruction
		{
			get { return m_uiInstruction; }
			set { m_uiInstruction = value; }
		}

		public bool IsBranch()
		{
			return m_bBranch;
		}

		public bool NeedsNop
		{
			set { m_bNeedsNop = value; }
		}

		public bool IsInstruction()
		{
			return true;
		}

		public uint CodeSize
		{
			get { return m_bNeedsNop ? 8u : 4u; }
		}

		public string ErrorMessage
		{
			get { return m_stError; }
		}

		public IBreakpoint Breakpoint { get; set; }

		public void SetRelocation(int iArea)
		{
			m_iArea = iArea;
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			Write(bw, m_uiInstruction, BackEnd);
			if (m_bNeedsNop)
				Write(bw, MIPS.MIPS_NOP, BackEnd);
		}

		private static void Write(BinaryWriter bw, uint ui, IRiscBackEnd BackEnd)
		{
			bw.Write(BackEnd.Options.MotorolaByteOrder ? PELTELOR.ElreVia.Utilities.BitHelper.Swap(ui) : ui);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			ISA isa = ((MIPS)BackEnd).Isa;
			sb.AppendFormat("{0:X8} {1} {2:X8}:\t", uiStartAddress, Breakpoint != null ? "BP" : "  ", m_uiInstruction);
			StringBuilder sbInstruction = new StringBuilder();
			bool bOk = MIPSDisassembler.DisassembleInstruction(m_uiInstruction, uiStartAddress, sbInstruction, isa);
			sb.Append(sbInstruction);
			if (m_bNeedsNop)
				sb.AppendFormat("\r\n{0:X8}    {1:X8}:\tNOP", uiStartAddress + 4, MIPS.MIPS_NOP);
			return bOk;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
			if (m_iArea >= 0)
				rl.AddRelocation(m_iArea, nCurrentOffset);
		}

		/// <summary>
		/// Execution goes on behind the bytes that the breakpoint takes (the target's breakpoint
		/// size) and, for a branch, at its target.
		/// </summary>
		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + LocalTargetSettings.BreakpointSize.GetIntValue(null));
			if (m_bBranch)
				Breakpoint.AddAssemblySuccessor(nCurrentOffset + 4 + 4 * (short)(m_uiInstruction & 0xFFFF));
		}

		/// <summary>The offset of a branch counts words from its delay slot; nDistance counts bytes from there.</summary>
		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			int nWords = nDistance / 4;
			if (nWords < short.MinValue || nWords > short.MaxValue)
			{
				m_stError = "Branch to " + stLabel + " out of range";
				return false;
			}
			m_uiInstruction = (m_uiInstruction & 0xFFFF0000) | ((uint)nWords & 0xFFFF);
			return true;
		}
	}

	/// <summary>
	/// The stores of the prolog that save the registers a POU uses: the epilog sets them, once
	/// the body is generated and its registers are known.
	/// </summary>
	public class RegisterSaveEntry : IMIPSCompiledCodeEntry
	{
		private uint[] m_auiInstructions = new uint[0];

		public uint[] Instructions
		{
			set { m_auiInstructions = value; }
		}

		public bool IsBranch()
		{
			return false;
		}

		public bool NeedsNop
		{
			set { }
		}

		public bool IsInstruction()
		{
			return m_auiInstructions.Length > 0;
		}

		public uint CodeSize
		{
			get { return (uint)m_auiInstructions.Length * 4; }
		}

		public string ErrorMessage
		{
			get { return null; }
		}

		public IBreakpoint Breakpoint { get; set; }

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			foreach (uint ui in m_auiInstructions)
				bw.Write(BackEnd.Options.MotorolaByteOrder ? PELTELOR.ElreVia.Utilities.BitHelper.Swap(ui) : ui);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			bool bOk = true;
			for (int i = 0; i < m_auiInstructions.Length; i++)
			{
				if (i > 0)
					sb.Append("\r\n");
				sb.AppendFormat("{0:X8}    {1:X8}:\t", uiStartAddress + 4 * i, m_auiInstructions[i]);
				StringBuilder sbInstruction = new StringBuilder();
				bOk &= MIPSDisassembler.DisassembleInstruction(m_auiInstructions[i], uiStartAddress, sbInstruction, ((MIPS)BackEnd).Isa);
				sb.Append(sbInstruction);
			}
			return bOk;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
		}

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			return false;
		}
	}
}
