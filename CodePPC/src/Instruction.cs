using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodePPC
{
	/// <summary>
	/// A normal instruction entry
	/// </summary>
	public class InstructionEntry: IRiscCompiledCodeEntry
	{
		private uint m_uiInstruction;
		private IBreakpoint m_Breakpoint;
		/// <summary>
		/// Relocation area index, or -1 for none.
		/// </summary>
		private int m_iArea = -1;

		public InstructionEntry(uint uiInstruction)
		{
			m_uiInstruction = uiInstruction;
		}

		public bool IsInstruction()
		{
			return true;
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{ 
			// With Motorola byte order, the word is swapped before writing; otherwise
			// BinaryWriter's own order is used.
			if (BackEnd.Options.MotorolaByteOrder)
				bw.Write(BitHelper.Swap(m_uiInstruction));
			else
				bw.Write(m_uiInstruction); 
		}

		public uint CodeSize
		{ 
			get { return 4; }
		}

		public string ErrorMessage
		{
			get { return null; }
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			string stBP = "  ";
			if (Breakpoint != null)
				stBP = "BP";

			// Line layout: address, "BP" or two blanks, raw word, then the disassembled text.
			sb.AppendFormat("{0:X8} {1} {2:X8}:\t", uiStartAddress, stBP, m_uiInstruction);
			return PPCDisassembler.DisassembleInstruction(m_uiInstruction, uiStartAddress, sb);
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
			// -1 means no relocation; SetRelocation may set an area only once.
			if (m_iArea >= 0)
				rl.AddRelocation(m_iArea, nCurrentOffset);
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			Debug.Assert(Breakpoint != null, "No breakpoint position");
			// A plain instruction has a single successor, the next word.
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + (int)CodeSize);
		}

		public IBreakpoint Breakpoint
		{
			get { return m_Breakpoint; }
			set { m_Breakpoint = value; }
		}
		
		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			return false;
		}

		public void SetRelocation(int iArea)
		{
			Debug.Assert(m_iArea == -1 && iArea >= 0, "Relocation area?");
			m_iArea = iArea;
		}

		public uint Instruction
		{
			get { return m_uiInstruction; } 
			set { m_uiInstruction = value; }
		}
	}

	/// <summary>
	/// Branch Instruction
	/// </summary>
	public class BranchInstruction: IRiscCompiledCodeEntry
	{
		InstructionEntry[] m_Instructions;
		IRegister m_RegCondition;					// Register for jump condition
		bool m_bJumpIfFalse;						// jump if false?
		Operator m_opCondition;						// No registerr, but an operator
		bool m_bAPUCompare;							// Compare operation, should be stored in extra field
		bool m_bLongBranch;							// Branch needs one instr. more
		int m_nDistance;							// Branch distance
		IBreakpoint m_Breakpoint;

		/// <summary>
		/// Unconditional branch
		/// </summary>
		public BranchInstruction()
		{
		}

		/// <summary>
		/// Condition branch
		/// </summary>
		/// <param name="RegCondition">Register to calculate condition</param>
		/// <param name="bJumpIfFalse">jump if condition false?</param>
		public BranchInstruction(IRegister RegCondition, bool bJumpIfFalse)
		{
			m_RegCondition = RegCondition;
			m_bJumpIfFalse = bJumpIfFalse;
		}

		/// <summary>
		/// Conditional branch without calculating a Register
		/// </summary>
		/// <param name="opCondition">Operator defining the condition</param>
		public BranchInstruction(Operator opCondition, bool bAPUCompare)
		{
			m_opCondition = opCondition;
			m_bAPUCompare = bAPUCompare;
		}

		public bool IsInstruction()
		{
			return true;
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			for (int i = 0; i < m_Instructions.Length; i++)
				m_Instructions[i].WriteCode(bw, BackEnd);
		}

		public uint CodeSize
		{ 
			get 
			{ 
				if (m_Instructions == null)
					return 8;					// we should have this size for addr. calculation

				return (uint)(m_Instructions.Length * 4); 
			}
		}

		public string ErrorMessage
		{
			get { return null; }
		}
		
		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			// The breakpoint marker is shown only on the first word of a multi-word branch.
			m_Instructions[0].Breakpoint = Breakpoint;
			for (int i = 0; i < m_Instructions.Length; i++)
			{
				if (!m_Instructions[i].Disassemble(uiStartAddress, sb, BackEnd))
					return false;
				if (i != m_Instructions.Length-1)
					sb.Append("\r\n");
				uiStartAddress += 4;
			}
			return true;
		}
			
		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			Debug.Assert(Breakpoint != null, "No breakpoint position");
			
			// A conditional branch can fall through, so the next instruction is also a successor.
			if (!Unconditional) // there is a potential False condition for conditional operands
				Breakpoint.AddAssemblySuccessor(nCurrentOffset + (int)CodeSize);

			// The target successor adds CodeSize to the offset plus the resolved distance, like
			// the fall-through successor.
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + m_nDistance + (int)CodeSize);
		}

		public IBreakpoint Breakpoint
		{
			get { return m_Breakpoint; }
			set { m_Breakpoint = value; }
		}

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			// The distance is in bytes and must be a multiple of 4, since instructions are 4 bytes
			// wide.
			BackEnd.Assert(nDistance % 4 == 0, "Jump to unaligned address");
			m_nDistance = nDistance;
			
			PPC ppc = BackEnd as PPC;
			bool bLongJump = false;
			
			if (nDistance > Int16.MaxValue || nDistance < Int16.MinValue)
				bLongJump = true;

			// Word offset plus one, e.g. nDistance 8 becomes 3 and -4 becomes 0; the range check
			// above runs on the byte distance, before this scaling.
			nDistance = nDistance / 4 + 1;
			
			if (Unconditional)
			{
				BackEnd.Assert(m_Instructions.Length == 1, "Invalid branch");
				
				uint ui = m_Instructions[0].Instruction;
				
				// Unconditional form: the scaled distance goes into the 24-bit field starting at
				// bit 6 of the single instruction word.
				ui = ppc.InsertBits(ui, (uint)nDistance, 6, 24);
				m_Instructions[0].Instruction = ui;
			}
			else if (LongBranch) 
			{
				// Instr.1 = Long Jump if condition was ok
				// Instr.2 = Unconditional jump to destination

				BackEnd.Assert(m_Instructions.Length == 2, "Invalid branch");

				// fill in second jump (unconditional)
				uint ui = m_Instructions[1].Instruction;
				
				// Long form: only the second word gets the distance; the first, conditional word
				// is left as set by SetInstructions.
				ui = ppc.InsertBits(ui, (uint)nDistance, 6, 24);
				m_Instructions[1].Instruction = ui;
			}
			else 
			{
				// Conditional jump - Instr.1: Conditional jump
				
				BackEnd.Assert(m_Instructions.Length == 1, "Invalid branch");
				// A short conditional branch cannot hold a distance outside Int16 range; such
				// branches must be built with LongBranch set.
				BackEnd.Assert(!bLongJump, "Jump distance to big");
				
				uint ui = m_Instructions[0].Instruction;

				// Short conditional form: the distance goes into the 14-bit field starting at bit
				// 16, so the byte distance must lie within Int16 range, which the assert below
				// checks.
				ui = ppc.InsertBits(ui, (uint)nDistance, 16, 14);
				m_Instructions[0].Instruction = ui;
			}

			return true;
		}

		public void SetRelocation(int iArea)
		{
			Debug.Assert(false);
		}

		/// <summary>
		/// Set instructions of branch
		/// </summary>
		/// <param name="instructions"></param>
		public void SetInstructions(InstructionEntry[] instructions)
		{
			m_Instructions = instructions;
		}

		#region Properties

		/// <summary>
		/// Provide access to condition register
		/// </summary>
		public IRegister RegCondition
		{
			get { return m_RegCondition; }
		}

		/// <summary>
		/// Provide access to the condition
		/// </summary>
		public bool JumpIfFalse
		{
			get { return m_bJumpIfFalse; }
		}

		/// <summary>
		/// Provide access to the condition operator
		/// </summary>
		public Operator OpCondition
		{
			get { return m_opCondition; }
		}

		public bool APUCompare
		{
			get { return m_bAPUCompare; }
		}

		public bool LongBranch
		{
			get { return m_bLongBranch; }
			set { m_bLongBranch = value; }
		}

		/// <summary>
		/// Unconditional branch?
		/// </summary>
		public bool Unconditional
		{
			// A branch built with the parameterless constructor has neither a register nor an
			// operator, so it is unconditional.
			get { return RegCondition == null && OpCondition == 0; } 
		}

		#endregion
	}
}
