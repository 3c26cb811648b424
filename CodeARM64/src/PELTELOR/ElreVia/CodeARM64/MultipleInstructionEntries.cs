/*
 * Wraps encoded 32-bit ARM64 instruction words as code entries that report their size, write
 * themselves through a BinaryWriter (little-endian), disassemble, and record breakpoint
 * successors. Instruction holds one word. MultipleInstructionEntry concatenates several
 * Instruction objects, and LoadPCRelativeInstruction adds a constant table entry.
 * BranchInstruction defers encoding: a caller sets Distance, then calls Code to build one or two
 * Instruction objects. Only after that can ResolveLabel, WriteCode and Disassemble use them, since
 * those read _instruction1 without creating it.
 */
namespace PELTELOR.ElreVia.CodeARM64
{
	using System.Text;
	using System.IO;
	using System.Collections.Generic;
	
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Utilities;

	/// <summary>
	/// A single 32-bit instruction.
	/// </summary>
	public class Instruction : IRiscCompiledCodeEntry
	{
		/// <summary>
		/// Protected so LoadPCRelativeInstruction can read and replace the word after construction.
		/// </summary>
		protected uint _uiInstruction;
		private IBreakpoint _breakpoint;

		public Instruction(uint uiInstruction)
		{
			_uiInstruction = uiInstruction;
		}

		public uint CodeSize
		{
			get { return 4; }
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			bw.Write(_uiInstruction);
		}

		public bool IsInstruction()
		{
			return true;
		}

		public IBreakpoint Breakpoint
		{
			get { return _breakpoint; }
			set { _breakpoint = value; }
		}

		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			// A plain instruction carries no label, so it never reports one as resolved.
			return false;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			// The only successor of a non-branch instruction is the entry that starts CodeSize (4)
			// bytes later.
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + (int)CodeSize);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			string stBreakpoint = "  ";
			if (Breakpoint != null)
				stBreakpoint = "BP";

			// Each line shows the address as 8 hex digits, "BP" or two spaces for the breakpoint
			// marker, and the raw word, followed by the disassembler's text; the disassembler's
			// result is returned.
			sb.AppendFormat("{0:X8} {1} {2:X8}:\t", uiStartAddress, stBreakpoint, _uiInstruction);
			return Disassembler.DisassembleInstruction(_uiInstruction, uiStartAddress, sb);
		}

		public string ErrorMessage
		{
			get { return null; }
		}

		public bool UpToDate
		{
			get { return true; }
		}
	}

	/// <summary>
	/// Contains multiple instructions (multiple ARM state instructions e.g. see IRiscBackEnd.ConditionalSet)
	/// </summary>
	public class MultipleInstructionEntry : IRiscCompiledCodeEntry
	{
		private List<Instruction>	_alInstructions = new List<Instruction>();

		public uint CodeSize
		{
			get
			{
				// Sums 4 bytes per held instruction, so three AddInstruction calls give 12 and an
				// empty entry gives 0.
				uint uiSize = 0;
				foreach (Instruction instruction in _alInstructions)
				{
					uiSize += instruction.CodeSize;
				}
				return uiSize;
			}
		}

		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			foreach (Instruction instruction in _alInstructions)
			{
				instruction.WriteCode(bw, BackEnd);
			}			
		}

		public bool IsInstruction()
		{
			return true;
		}

		public IBreakpoint Breakpoint
		{
			get
			{
				// This entry never holds a breakpoint: the getter always returns null and the
				// setter discards the value.
				return null;
			}
			set
			{
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nDistance"></param>
		/// <param name="stLabel"></param>
		/// <param name="BackEnd"></param>
		/// <returns></returns>
		public virtual bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			return false;
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			foreach (Instruction instruction in _alInstructions)
			{
				// Each instruction is printed at its own address, advancing 4 bytes per word; on
				// the first failure it returns false, leaving the lines already appended in sb.
				if (!instruction.Disassemble(uiStartAddress, sb, BackEnd))
				{
					return false;
				}
				sb.Append("\r\n");
				uiStartAddress += instruction.CodeSize;				
			}
			return true;
		}

		public string ErrorMessage
		{
			get { return null; }
		}

		public void AddInstruction(uint uiInstruction)
		{
			_alInstructions.Add(new Instruction(uiInstruction));
		}
	}

	/// <summary>
	/// Specially treat PC-relative access.
	/// </summary>
	public class LoadPCRelativeInstruction : Instruction
	{
		private ConstantTableEntry _cte;

		public LoadPCRelativeInstruction(uint uiInstruction, ConstantTableEntry cte)
			: base(uiInstruction)
		{
			_cte = cte;
		}

		public ConstantTableEntry ConstantTableEntry
		{
			get { return _cte; }
		}

		public uint Insruction
		{
			// WriteCode and Disassemble emit whatever word this holds at that time.
			get { return _uiInstruction; }
			set { _uiInstruction = value; }
		}
	}

	/// <summary>
	/// Branch instruction.
	/// 
	/// Unconditional branches and conditional branches within range are emitted as a single instruction.
	/// A conditional branch whose target is out of range is emitted as an inverted conditional branch 
	/// over an unconditional branch to the target.
	/// </summary>
	public class BranchInstruction : IRiscCompiledCodeEntry
	{
		private Operator _opCondition;
		private bool _bSigned;
		private bool _bFloatingPoint;
		private IBreakpoint _breakpoint;
		private Instruction _instruction1, _instruction2;
		/// <summary>
		/// Starts at int.MaxValue, so before Distance is set a conditional branch reports 8 bytes,
		/// because int.MaxValue &gt;&gt; 2 does not fit in 19 signed bits.
		/// </summary>
		private int _nDistance = int.MaxValue;
		
		public BranchInstruction(Operator opCondition, bool bSigned, bool bFloatingPoint)
		{
			_opCondition = opCondition;
			_bSigned = bSigned;
			_bFloatingPoint = bFloatingPoint;
		}	
			
		public BranchInstruction(Operator opCondition)
		{
			_opCondition = opCondition;
			_bFloatingPoint = false;
			_bSigned = false;
		}	

		/// <summary>
		/// Calc instruction size.
		/// </summary>
		public uint CodeSize 
		{
			get
			{
				if (IsConditional())
				{
					//	condition code
					if (FitsInJumpOffset19(_nDistance))
						return 4;

					//	if long branches needed, two instructions are emitted
					return 8;
				}
				
				//	unconditional Branch
				return 4;
			}
		}
		
		public void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd)
		{
			_instruction1.WriteCode(bw, BackEnd);
			if (_instruction2 != null)
				_instruction2.WriteCode(bw, BackEnd);
		}
		
		public bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd)
		{
			// These checks only validate the result of Code and re-encode nothing. The distance
			// passed in must be 4 less than the stored _nDistance, and a single-instruction
			// conditional branch must have been within the 19-bit range.
			BackEnd.Assert(nDistance % 4 == 0, "Unaligned jump distance");
			BackEnd.Assert(nDistance + 4 == _nDistance, "Missmatch in jump distance");
			BackEnd.Assert(FitsInJumpOffset26(nDistance), "Jump distance too long!");
			BackEnd.Assert(_instruction1 != null, "Invalid branch instruction!");
			if (_instruction2 == null)	
				BackEnd.Assert(!IsConditional() || FitsInJumpOffset19(_nDistance), "Invalid branch instruction");
			return true;
		}

		public int Distance
		{
			get { return _nDistance; }
			set { _nDistance = value; }
		}
		
		/// <summary>
		/// Returns false, leaving any previous instructions in place, when the distance fits
		/// neither the 26-bit B form nor either conditional form.
		/// </summary>
		public bool Code()
		{
			if (! IsConditional())
			{
				if (FitsInJumpOffset26(_nDistance))
				{
					_instruction1 = new Instruction(MakeUnconditionalBranch(_nDistance));
					_instruction1.Breakpoint = _breakpoint;
					_instruction2 = null;
					return true;
				}
			}
			else
			{
				if (FitsInJumpOffset19(_nDistance))
				{
					Condition cond = Condition.None;
					// Floating-point compares use the unordered mapping, so GreaterEqual becomes
					// PL instead of GE. The integer path passes false for floating point, so Less
					// maps to LT or CC and never MI.
					if (_bFloatingPoint)
						cond = CodeARM64.TranslateConditionUnordered(_opCondition);
					else
						cond = CodeARM64.TranslateCondition(_opCondition, _bSigned, false);

					_instruction1 = new Instruction(MakeConditionalBranch(cond, _nDistance));
					_instruction1.Breakpoint = _breakpoint;
					_instruction2 = null;
					
					return true;
				}
				else if (FitsInJumpOffset26(_nDistance - 4))	// jump over the long distance jump
				{
					// Long form: the inverted condition skips 8 bytes over a B. The B sits 4 bytes
					// further on, so its offset is _nDistance - 4. Example: Less with distance
					// 2,000,000 gives B.GE +8, then B +1,999,996.
					Operator op = CodeARM64.NegateCondition(_opCondition);
					Condition cond = Condition.None;
					if(_bFloatingPoint)
						cond = CodeARM64.TranslateConditionUnordered(op);
					else
						cond = CodeARM64.TranslateCondition(op, _bSigned, false);

					// Only the first word carries the breakpoint.
					_instruction1 = new Instruction(MakeConditionalBranch(cond,8));
					_instruction1.Breakpoint = _breakpoint;
					_instruction2 = new Instruction(MakeUnconditionalBranch(_nDistance - 4));
					
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Make unconditional branch instruction.
		/// </summary>
		public static uint MakeUnconditionalBranch(int nDistance)
		{
			uint uiInstruction = 0x14000000;
			
			// The byte distance is shifted to a word count; distance 8 gives imm26 = 2, that is
			// 0x14000002.
			BitHelper.SetBits(ref uiInstruction, 0, 26, (uint)(nDistance >> 2));
				
			return uiInstruction;
		}
		
		public static uint MakeConditionalBranch(Condition condition, int nDistance)
		{
			uint uiInstruction = 0x54000000;
			
			// imm19 occupies bits 5 to 23 and the condition bits 0 to 3; distance 8 puts 2 << 5 =
			// 0x40 into the word.
			BitHelper.SetBits(ref uiInstruction, 5, 19, (uint)(nDistance >> 2));
			BitHelper.SetBits(ref uiInstruction, 0, 4, (uint)condition);

			return uiInstruction;
		}
		
		public static bool FitsInJumpOffset19(int nDistance)
		{
			// Both range checks test the byte distance divided by four, since branch offsets are
			// counted in 4-byte words.
			return BitHelper.FitsInSigned(nDistance >> 2, 19);
		}

		public static bool FitsInJumpOffset26(int nDistance)
		{
			return BitHelper.FitsInSigned(nDistance >> 2, 26);
		}

		public void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc)
		{
			// A conditional branch can also fall through to the entry after its own 4 or 8 bytes.
			// Both kinds add the target at nCurrentOffset + _nDistance.
			if (IsConditional())
				Breakpoint.AddAssemblySuccessor(nCurrentOffset + (int)CodeSize);
			Breakpoint.AddAssemblySuccessor(nCurrentOffset + _nDistance);
		}

		public bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd)
		{
			bool bSuccess = _instruction1.Disassemble(uiStartAddress, sb, BackEnd);
			if (_instruction2 != null)
			{
				sb.Append("\r\n");
				uiStartAddress += _instruction1.CodeSize;
				if (!_instruction2.Disassemble(uiStartAddress, sb, BackEnd))
				{
					return false;
				}
			}
			return bSuccess;
		}

		public string ErrorMessage
		{
			get { return null; }
		}

		public void AddRelocations(IRiscRelocationList rl, int nCurrentOffset)
		{
		}

		public bool IsInstruction()
		{
			return true;
		}

		public bool IsConditional()
		{
		    // Operator.NOP is the marker for an unconditional branch; any other operator makes it
		    // conditional.
		    if (_opCondition == Operator.NOP)
		        return false;

		    return true;
		}

		public IBreakpoint Breakpoint
		{
			get { return _breakpoint; }
			set { _breakpoint = value; }
		}
	}
}
