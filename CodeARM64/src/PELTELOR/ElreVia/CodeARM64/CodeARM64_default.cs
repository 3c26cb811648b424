/*
 * Emits ARM64 instruction words for memory access and for the operators of the language model,
 * appending each word through AppendInstruction. Loads and stores use an immediate-offset encoding
 * when the offset fits; otherwise they build the address in a temporary taken from
 * AllocateGPRegister and released with FreeRegister. Misaligned accesses first compute the full
 * address with CodeLoadAddress and then move one byte at a time in the configured byte order,
 * passing real values through a general-purpose register. CodeOperator sends real operands and
 * REF_IDENT to CodeFPUOperator and string comparisons to FrontEnd. It builds the other operators
 * from fixed opcode words patched with register fields, or by calling itself for simpler
 * operators.
 */
namespace PELTELOR.ElreVia.CodeARM64
{
	/// <summary>
	/// Code generator for Code ARM64
	/// </summary>
	public partial class CodeARM64 : Core.LanguageModel.IRiscBackEnd12, Core.LanguageModel.IRiscBackEnd11, Core.LanguageModel.IRiscBackEnd10, Core.LanguageModel.IRiscBackEnd9, Core.LanguageModel.IRiscBackEnd8, Core.LanguageModel.IRiscBackEnd7, Core.LanguageModel.IRiscBackEnd6, Core.LanguageModel.IRiscBackEnd5, Core.LanguageModel.IRiscBackEnd4, Core.LanguageModel.IRiscBackEnd3, Core.LanguageModel.IRiscBackEnd2, Core.LanguageModel.IRiscBackEnd, Core.LanguageModel.IRiscBackEndMisalignedAccess, Core.LanguageModel.ITryCatchBackEnd, Core.LanguageModel.IRiscBackEndExceptionInfo, Core.LanguageModel.IRiscBackEndVectorUnit
	{
		/// <summary>
		/// Emits a load of type tc into regDest from regBase plus an optional index and a byte
		/// offset. With an index, CodeScaleIndexRegister handles the scaling, and its result tells
		/// the register-offset load whether scaling was applied.
		/// </summary>
		public void CodeLoad(Core.LanguageModel.TypeClass tc, Core.LanguageModel.IRegister regBase,	Core.LanguageModel.IRegister regIndex, int nOffset,	Core.LanguageModel.IRegister regDest, int nScale)
		{
			if (regIndex != null)
			{
				bool bScaled = CodeScaleIndexRegister(tc, regIndex, nScale);

				if (nOffset == 0)
				{
					AppendInstruction(MakeLDRRegister(tc, regBase, regIndex, bScaled, regDest));
				}
				else
				{
					// The register-offset form has no room for a non-zero offset. So the offset is
					// loaded as a DINT into a temporary, the base is added to it there, and the
					// temporary becomes the base of the load; regBase itself is not changed.
					Core.LanguageModel.IRegister regOffset = AllocateGPRegister();

					CodeLoadConstant(nOffset, Core.LanguageModel.TypeClass.DINT, regOffset);

					AppendInstruction(MakeADDExtendedRegister32Bit(regOffset, regBase, regOffset));
					AppendInstruction(MakeLDRRegister(tc, regOffset, regIndex, bScaled, regDest));

					FreeRegister(regOffset);
				}
			}
			else
			{
				// Without an index, a negative offset may use the unscaled signed form and a
				// non-negative one the unsigned scaled form. Any offset that neither check
				// accepts, negative or not, falls to the register path below.
				if ((nOffset < 0) && FitsInUnscaledOffset(nOffset))
				{
					AppendInstruction(MakeLDRRegisterUnscaledImmediate(tc, regBase, nOffset, regDest));
				}
				else if ((nOffset >= 0) && FitsInUnsignedScaledOffset(tc, (uint)nOffset))
				{
					AppendInstruction(MakeLDRRegisterUnsignedImmediate(tc, regBase, (uint)nOffset, regDest));
				}
				else
				{
					// The offset becomes an index register and the call recurses with offset 0 and
					// scale -1. The recursive call therefore takes the nOffset == 0 branch and
					// emits one register-offset load without recursing again.
					Core.LanguageModel.IRegister regOffset = AllocateGPRegister();

					CodeLoadConstant(nOffset, Core.LanguageModel.TypeClass.DINT, regOffset);
					CodeLoad(tc, regBase, regOffset, 0, regDest, -1);

					FreeRegister(regOffset);
				}
			}
		}


		/// <summary>
		/// Mirrors CodeLoad with STR encodings and writes regSrc. It also asserts that
		/// GetTypeSize(tc) passes CheckTypeSize before any code is emitted.
		/// </summary>
		public void CodeStore(Core.LanguageModel.TypeClass tc, Core.LanguageModel.IRegister regBase, Core.LanguageModel.IRegister regIndex, int nOffset, Core.LanguageModel.IRegister regSrc, int nScale)
		{
			int nTypeSize = GetTypeSize(tc);

			Assert(CheckTypeSize(nTypeSize), "Invalid type size");

			if (regIndex != null)
			{
				bool bScaled = CodeScaleIndexRegister(tc, regIndex, nScale);
				
				if (nOffset == 0)
				{
					AppendInstruction(MakeSTRRegister(tc, regBase, regIndex, bScaled, regSrc));
				}
				else
				{
					// As in CodeLoad, the offset is folded into a temporary base so that the
					// register-offset store can still take the index.
					Core.LanguageModel.IRegister regOffset = AllocateGPRegister();

					CodeLoadConstant(nOffset, Core.LanguageModel.TypeClass.DINT, regOffset);

					AppendInstruction(MakeADDExtendedRegister32Bit(regOffset, regBase, regOffset));
					AppendInstruction(MakeSTRRegister(tc, regOffset, regIndex, bScaled, regSrc));

					FreeRegister(regOffset);
				}
			}
			else
			{
				if ((nOffset < 0) && FitsInUnscaledOffset(nOffset))
				{
					AppendInstruction(MakeSTRRegisterUnscaledImmediate(tc, regBase, nOffset, regSrc));
				}
				else if ((nOffset >= 0) && FitsInUnsignedScaledOffset(tc, (uint)nOffset))
				{
					AppendInstruction(MakeSTRRegisterUnsignedImmediate(tc, regBase, (uint)nOffset, regSrc));
				}
				else
				{
					// As in CodeLoad, the recursive call with offset 0 and scale -1 ends in a
					// single register-offset store.
					Core.LanguageModel.IRegister regOffset = AllocateGPRegister();

					CodeLoadConstant(nOffset, Core.LanguageModel.TypeClass.DINT, regOffset);
					CodeStore(tc, regBase, regOffset, 0, regSrc, -1);

					FreeRegister(regOffset);
				}
			}
		}


		/// <summary>
		/// Computes regBase + regIndex * nScale + nOffset into regDest without touching memory.
		/// Example: nScale 4, index 3, offset 8 shifts 3 left by 2 to 12 in regDest, adds the base,
		/// then adds 8, giving base + 20.
		/// </summary>
		public void CodeLoadAddress(Core.LanguageModel.IRegister regBase, Core.LanguageModel.IRegister regIndex, int nOffset, Core.LanguageModel.IRegister regDest, int nScale)
		{
			// In the scaled case the shift writes regDest before the add reads regBase, so the two
			// must be different registers.
			Assert(regBase != regDest, "Load address: Invalid register usage!");			
			
			if (regIndex != null)
			{
				Assert(regIndex != regDest, "Load address: Invalid register usage!");
			}

			if (regIndex != null)
			{
				if (nScale > 1)
				{
					int nShift = 0;

					// Only scales 2, 4 and 8 map to a shift. Any other scale above 1 asserts and
					// leaves the shift at 0, while scales of 1 or less skip the shift entirely.
					switch (nScale)
					{
						case 2:
							nShift = 1;
							break;

						case 4:
							nShift = 2;
							break;

						case 8:
							nShift = 3;
							break;

						default:
							Assert(false, "Unknown scale");
							break;
					}

					this.AppendInstruction(MakeShiftImmediate(regIndex, regDest, nShift, true, true, false));
					this.AppendInstruction(MakeADDExtendedRegister32Bit(regDest, regBase, regDest));
				}
				else
				{
					this.AppendInstruction(MakeADDExtendedRegister32Bit(regDest, regBase, regIndex));
				}

				// CodeAddOffset asserts a non-zero offset, which is why this check exists here and
				// in the branch below.
				if (nOffset != 0)
				{
					CodeAddOffset(regDest, nOffset, regDest);
				}
			}
			else
			{
				if (nOffset != 0)
				{
					CodeAddOffset(regBase, nOffset, regDest);
				}
				else
				{
					// With no index and no offset the address is just the base, copied with
					// CodeMove.
					CodeMove(regBase, regDest);
				}
			}
		}


		/// <summary>
		/// Builds the full address in a temporary first, so the byte loads below only need small
		/// offsets from it. A real value is loaded as the integer of the same size (DWORD, or LWORD
		/// for LREAL) into a GP temporary and then moved into the FPU destination.
		/// </summary>
		public void CodeLoadMisaligned(Core.LanguageModel.TypeClass tcOrig, Core.LanguageModel.IRegister RegBase, Core.LanguageModel.IRegister RegIndex, int nOffset, Core.LanguageModel.IRegister RegDestOrig, int nScale)
		{
			Core.LanguageModel.IRegister RegAddress = AllocateGPRegister();

			CodeLoadAddress(RegBase, RegIndex, nOffset, RegAddress, nScale);

			Core.LanguageModel.IRegister regDest = RegDestOrig;
			Core.LanguageModel.TypeClass tc = tcOrig;

			bool isReal = IsReal(tcOrig);
			if (isReal)
			{
				Assert(regDest.Type == Core.LanguageModel.RegisterType.FPU_Register, "Invalid register type");

				tc = Core.LanguageModel.TypeClass.DWORD;

				if (tcOrig == Core.LanguageModel.TypeClass.LREAL)
				{
					tc = Core.LanguageModel.TypeClass.LWORD;
				}

				regDest = AllocateGPRegister();
			}

			CodeLoadMisaligned(tc, RegAddress, regDest);

			if (isReal)
			{
				// The type passed to CodeMoveToFPU depends on bVersionGreaterEqualV351540: the
				// integer type when it is set, the original real type otherwise.
				if (bVersionGreaterEqualV351540)
				{
					CodeMoveToFPU(regDest, RegDestOrig, tc);
				}
				else
				{
					CodeMoveToFPU(regDest, RegDestOrig, tcOrig);
				}

				FreeRegister(regDest);
			}

			FreeRegister(RegAddress);
		}


		/// <summary>
		/// Assembles a value of 1 to 8 bytes from single byte loads at regBase. The first byte read
		/// lands in regDest as the low byte; each later byte i is loaded into regHelp and ORed in
		/// shifted left by 8 * i. Example, Intel order, a two-byte value stored as 0x34, 0x12:
		/// regDest = 0x34, then 0x12 shifted left by 8 and ORed gives 0x1234.
		/// </summary>
		private void CodeLoadMisaligned(Core.LanguageModel.TypeClass tc, Core.LanguageModel.IRegister regBase, Core.LanguageModel.IRegister regDest)
		{
			Assert(regBase != regDest, "Invalid misaligned load");
			Assert(regDest.Type == Core.LanguageModel.RegisterType.GP_Register, "Invalid register type");

			bool bSign = IsSigned(tc);

			int nTypeSize = GetTypeSize(tc);

			Assert(((nTypeSize > 0) && (nTypeSize <= 8)), "Invalid misaligned load");

			int nOffset = 0;
			// In Motorola order the low byte sits at the highest address. Reading therefore starts
			// at offset size - 1 and walks down; otherwise it starts at 0 and walks up.
			if (MotorolaByteOrder)
			{
				nOffset = nTypeSize - 1;
			}

			Core.LanguageModel.IRegister regHelp = AllocateGPRegister();

			CodeLoad(Core.LanguageModel.TypeClass.BYTE, regBase, null, nOffset, regDest, -1);

			for (int i = 1; i < nTypeSize; i++)
			{
				if (MotorolaByteOrder)
				{
					nOffset--;
				}
				else
				{
					nOffset++;
				}

				Core.LanguageModel.TypeClass tcBits = Core.LanguageModel.TypeClass.BYTE;

				// For signed types the last and most significant byte is loaded as SINT rather
				// than BYTE, so the sign of the value reaches the bits above it. Example: the INT
				// bytes 0x00, 0x80 give a top byte of -128, which shifted left by 8 is -32768, and
				// ORed with 0 stays -32768.
				if (bSign && (i == (nTypeSize - 1)))
				{
					tcBits = Core.LanguageModel.TypeClass.SINT;
				}

				CodeLoad(tcBits, regBase, null, nOffset, regHelp, -1);
				AppendInstruction(MakeLogicalShiftedRegister(Core.LanguageModel.Operator.BIT_OR, regDest, regHelp, regDest, IsLType(tc), (uint)(8 * i)));
			}

			FreeRegister(regHelp);
		}


		/// <summary>
		/// Stores regSrcOrig byte by byte at the computed address. A real source is first copied
		/// into a GP temporary by CodeMoveToGPR. tc stays the original type, so the byte count is
		/// GetTypeSize of that type.
		/// </summary>
		public void CodeStoreMisaligned(Core.LanguageModel.TypeClass tcOrig, Core.LanguageModel.IRegister regBase, Core.LanguageModel.IRegister regIndex, int nOffset, Core.LanguageModel.IRegister regSrcOrig, int nScale)
		{
			Core.LanguageModel.IRegister RegAddress = AllocateGPRegister();

			CodeLoadAddress(regBase, regIndex, nOffset, RegAddress, nScale);

			Core.LanguageModel.IRegister regSrc = regSrcOrig;
			Core.LanguageModel.TypeClass tc = tcOrig;

			bool isReal = IsReal(tcOrig);
			if (isReal)
			{
				Assert(regSrc.Type == Core.LanguageModel.RegisterType.FPU_Register, "Invalid register type");

				regSrc = AllocateGPRegister();
				CodeMoveToGPR(regSrcOrig, regSrc, tcOrig);
			}

			CodeStoreMisaligned(tc, RegAddress, regSrc);

			if (isReal)
			{
				FreeRegister(regSrc);
			}

			FreeRegister(RegAddress);
		}


		/// <summary>
		/// Writes the low nTypeSize bytes of regSrc with one byte store each. The value is copied
		/// into regHelp so that the shifts leave regSrc unchanged, and after each store regHelp is
		/// shifted by 8 to bring the next byte into the low 8 bits. Only that low byte is stored,
		/// so bits shifted in at the top never reach memory. Example, Intel order, 0x1234: 0x34
		/// goes to offset 0, then 0x12 to offset 1.
		/// </summary>
		private void CodeStoreMisaligned(Core.LanguageModel.TypeClass tc, Core.LanguageModel.IRegister regBase, Core.LanguageModel.IRegister regSrc)
		{
			Assert(regBase != regSrc, "Invalid misaligned store");
			Assert(regSrc.Type == Core.LanguageModel.RegisterType.GP_Register, "Invalid register type");

			int nTypeSize = GetTypeSize(tc);

			Assert(((nTypeSize > 0) && (nTypeSize <= 8)), "Invalid misaligned load");

			Core.LanguageModel.IRegister regHelp = AllocateGPRegister();
						
			int nOffset = 0;
			// Uses the same address order as the misaligned load, so a value stored here and read
			// back there keeps its byte order.
			if (MotorolaByteOrder)
			{
				nOffset = nTypeSize - 1;
			}

			CodeMove(regSrc, regHelp);
			CodeStore(Core.LanguageModel.TypeClass.BYTE, regBase, null, nOffset, regHelp, -1);

			for (int i = 1; i < nTypeSize; i++)
			{
				if (MotorolaByteOrder)
				{
					nOffset--;
				}
				else
				{
					nOffset++;
				}

				this.AppendInstruction(MakeShiftImmediate(regHelp, regHelp, 8, false, false, IsLType(tc)));
				CodeStore(Core.LanguageModel.TypeClass.BYTE, regBase, null, nOffset, regHelp, -1);
			}

			FreeRegister(regHelp);
		}


		/// <summary>
		/// Adds nOffset to regOp1 into regDest. It first tries CodeOperatorConst with a 64-bit
		/// PLUS; if that returns false, the offset is loaded as a DINT into a temporary and added
		/// with the 32-bit extended-register form. Callers must not pass 0.
		/// </summary>
		private void CodeAddOffset(Core.LanguageModel.IRegister regOp1, int nOffset, Core.LanguageModel.IRegister regDest)
		{
			Assert(nOffset != 0, "Unexpected immediate value!");

			if (!CodeOperatorConst(Core.LanguageModel.Operator.PLUS, Core.LanguageModel.TypeClass.LINT, regOp1, nOffset, ref regDest, false))
			{
				Core.LanguageModel.IRegister regHelp = AllocateGPRegister();

				CodeLoadConstant(nOffset, Core.LanguageModel.TypeClass.DINT, regHelp);

				this.AppendInstruction(MakeADDExtendedRegister32Bit(regDest, regOp1, regHelp));

				FreeRegister(regHelp);
			}
		}


		/// <summary>
		/// Copies reg into regDest, then its low 8 bits into bits 8 to 15 (for sizes 0 and 1), then
		/// the low 16 bits into bits 16 to 31, so a narrow value fills all 32 bits of regDest as a
		/// repeated pattern.
		/// </summary>
		public void CodeMaskRegister(Core.LanguageModel.IRegister reg, Core.LanguageModel.IRegister regDest, int nSize)
		{
			// ROR in this file calls this only for type sizes below 4.
			Assert((nSize == 0) || (nSize == 1) || (nSize == 2), "Invalid type size");

			if (reg != regDest)
			{
				CodeMove(reg, regDest);
			}

			if ((nSize == 0) || (nSize == 1))
			{
				AppendInstruction(MakeBitFieldInsert(regDest, regDest, 8, 8, false));
			}

			AppendInstruction(MakeBitFieldInsert(regDest, regDest, 16, 16, false));
		}


		/// <summary>
		/// Z_NOP and __GET_LTICK are handled before the type check. Real types and REF_IDENT then
		/// go to CodeFPUOperator, and every other operator is emitted from the switch below on
		/// general-purpose registers.
		/// </summary>
		public void CodeOperator(Core.LanguageModel.Operator op, Core.LanguageModel.TypeClass tc, Core.LanguageModel.IRegister reg1, Core.LanguageModel.IRegister reg2, ref Core.LanguageModel.IRegister regDest)
		{
			switch (op)
			{
				case Core.LanguageModel.Operator.Z_NOP:
					{
						// Emits one fixed instruction word with a 4-bit field at bit 8 set to 10;
						// no register is read or written.
						uint instruction = 0xD50330BF;

						SetBits(ref instruction, 8, 4, 10);

						AppendInstruction(instruction);
						return;
					}

				case Core.LanguageModel.Operator.__GET_LTICK:
					Assert(false, "__GetLTick not supported");
					return;

			}

			if (IsReal(tc) || (op == Core.LanguageModel.Operator.REF_IDENT))
			{
				CodeFPUOperator(op, tc, reg1, reg2, regDest);
				return;
			}

			bool bLType = IsLType(tc);

			switch (op)
			{
				// LOADVAR treats reg1 as an address. It loads the 64-bit value stored there, adds
				// reg2, and stores the sum back to the same address; regDest is not written.
				case Core.LanguageModel.Operator.LOADVAR:
					{
						Core.LanguageModel.IRegister regHelp = AllocateGPRegister();


						CodeLoad(Core.LanguageModel.TypeClass.LINT, reg1, null, 0, regHelp, -1);
						CodeOperator(Core.LanguageModel.Operator.PLUS, Core.LanguageModel.TypeClass.LINT, regHelp, reg2, ref regHelp);
						CodeStore(Core.LanguageModel.TypeClass.LINT, reg1, null, 0, regHelp, -1);

						FreeRegister(regHelp);

						break;
					}

				case Core.LanguageModel.Operator.PLUS:
				case Core.LanguageModel.Operator.MC_PLUS:
					{
						// Bit 31 is set for L types to select the 64-bit form; MINUS, MUL, NOT and
						// ABS repeat the same pattern.
						uint instruction = 0x0B000000;

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
						}

						this.SetRn(ref instruction, reg1);
						this.SetRm(ref instruction, reg2);
						this.SetRd(ref instruction, regDest);

						this.AppendInstruction(instruction);
						break;
					}

				case Core.LanguageModel.Operator.MINUS:
				case Core.LanguageModel.Operator.MC_MINUS:
					{
						uint instruction = 0x4B000000;

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
						}

						this.SetRn(ref instruction, reg1);
						this.SetRm(ref instruction, reg2);
						this.SetRd(ref instruction, regDest);

						this.AppendInstruction(instruction);
						break;
					}

				case Core.LanguageModel.Operator.MUL:
				case Core.LanguageModel.Operator.MC_MUL:
					{
						uint instruction = 0x1B000000;

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
						}

						// Ra is set to register number 31, which reads as zero in this
						// multiply-add encoding, so only reg1 * reg2 is kept.
						this.SetRa(ref instruction, 31);

						this.SetRn(ref instruction, reg1);
						this.SetRm(ref instruction, reg2);
						this.SetRd(ref instruction, regDest);

						this.AppendInstruction(instruction);
						break;
					}

				case Core.LanguageModel.Operator.DIV:
				case Core.LanguageModel.Operator.MC_DIV:
					{
						uint instruction = MakeDataProcessing2Source(op, tc, reg1, reg2, regDest);
						this.AppendInstruction(instruction);
						break;
					}

				// The remainder is reg1 - (reg1 / reg2) * reg2 and is computed only when reg2 is
				// non-zero. A zero divisor falls through, loads 0 into regDest and jumps to the
				// end. Example: 7 MOD 3 gives 7 / 3 = 2, 2 * 3 = 6, 7 - 6 = 1.
				case Core.LanguageModel.Operator.MOD:
					{
						Core.LanguageModel.IRegister regHelp;

						string strOK = Adapter.MakeUniqueLabel("__MOD_LABEL_");
						CodeJump(reg2, strOK, false, false, bLType);

						CodeLoadConstant(0, tc, regDest);
						string strEnd = Adapter.MakeUniqueLabel("__MOD_LABEL_END");
						CodeJump(strEnd);

						DefineLabel(strOK);

						regHelp = AllocateGPRegister();

						CodeOperator(Core.LanguageModel.Operator.DIV, tc, reg1, reg2, ref regHelp);
						CodeOperator(Core.LanguageModel.Operator.MUL, tc, regHelp, reg2, ref regHelp);
						CodeOperator(Core.LanguageModel.Operator.MINUS, tc, reg1, regHelp, ref regDest);

						FreeRegister(regHelp);

						DefineLabel(strEnd);

						break;
					}

				case Core.LanguageModel.Operator.BIT_AND: // Fall through
				case Core.LanguageModel.Operator.AND:
				case Core.LanguageModel.Operator.BIT_OR:
				case Core.LanguageModel.Operator.OR:
				case Core.LanguageModel.Operator.BIT_XOR:
				case Core.LanguageModel.Operator.XOR:
					{
						// The logical operators and their BIT_ variants share one encoding chosen
						// by MakeLogicalShiftedRegister, with a shift amount of 0.
						AppendInstruction(MakeLogicalShiftedRegister(op, reg1, reg2, regDest, bLType, 0));
						break;
					}

				case Core.LanguageModel.Operator.NOT:
					{
						// BOOL and VBIT hold only 0 or 1, so NOT becomes an XOR with 1.
						// CodeOperatorConst must accept that immediate, or the assert fires.
						if ((tc == Core.LanguageModel.TypeClass.BOOL) || (tc == Core.LanguageModel.TypeClass.VBIT))
						{
							if (!CodeOperatorConst(Core.LanguageModel.Operator.BIT_XOR, tc, reg1, 1, ref regDest, false))
							{
								Assert(false, "Xor immediate not implemented!");
							}
							break;
						}

						// Other types invert every bit, with Rn fixed to 31 and reg1 placed in Rm.
						// The zero extension that follows clears the bits above the type width
						// that the inversion set. Example: BYTE 0x0F inverts to 0xFFFFFFF0 and is
						// trimmed to 0xF0.
						uint instruction = 0x2A200000;

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
						}

						this.SetRn(ref instruction, 31);
						this.SetRm(ref instruction, reg1);
						this.SetRd(ref instruction, regDest);

						this.AppendInstruction(instruction);

						CodeZeroExtendTo32Bit(regDest, tc);

						break;
					}

				case Core.LanguageModel.Operator.ABS:
					{
						// ABS takes two instructions and passes through the temporary named zero.
						// Both set the shift-type field at bit 22 to 2 and the shift amount to the
						// top bit index, 31 or 63, applied to reg1 in Rm. The second instruction
						// uses the MINUS base word to subtract that shifted reg1 from the first
						// result.
						Core.LanguageModel.IRegister zero = AllocateGPRegister();

						uint instruction = 0x4A000000;

						SetBits(ref instruction, 22, 2, 2);

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
							SetBits(ref instruction, 10, 6, 0x3f);
						}
						else
						{
							SetBits(ref instruction, 10, 6, 0x1f);
						}

						this.SetRn(ref instruction, reg1);
						this.SetRm(ref instruction, reg1);
						this.SetRd(ref instruction, zero);

						this.AppendInstruction(instruction);

						instruction = 0x4B000000;

						SetBits(ref instruction, 22, 2, 2);

						if (bLType)
						{
							SetBit(ref instruction, 31, true);
							SetBits(ref instruction, 10, 6, 0x3f);
						}
						else
						{
							SetBits(ref instruction, 10, 6, 0x1f);
						}

						this.SetRn(ref instruction, zero);
						this.SetRm(ref instruction, reg1);
						this.SetRd(ref instruction, regDest);

						this.AppendInstruction(instruction);

						FreeRegister(zero);

						break;
					}

				case Core.LanguageModel.Operator.SHL: // Fall through
				case Core.LanguageModel.Operator.SHR:
					{
						uint instruction = MakeDataProcessing2Source(op, tc, reg1, reg2, regDest);
						this.AppendInstruction(instruction);

						// A left shift can push bits beyond the type width; sign or zero extension
						// brings the register back into the range of the type.
						if (IsSigned(tc) && op == Core.LanguageModel.Operator.SHL)
						{
							CodeSignExtendTo32Bit(regDest, tc);
						}
						else if (op == Core.LanguageModel.Operator.SHL)
						{
							CodeZeroExtendTo32Bit(regDest, tc);
						}

						break;
					}

				// Narrow types are first spread over 32 bits by CodeMaskRegister, so rotating that
				// pattern matches a rotation within the type. Example: BYTE 0x81 becomes
				// 0x81818181; rotating right by 1 gives 0xC0C0C0C0, which trimmed to a byte is
				// 0xC0. The result is then sign or zero extended to the type.
				case Core.LanguageModel.Operator.ROR:
					{
						int nTypeSize = GetTypeSize(tc);
						if (nTypeSize < 4)
						{
							CodeMaskRegister(reg1, regDest, nTypeSize);
							reg1 = regDest;
						}

						uint instruction = MakeDataProcessing2Source(op, tc, reg1, reg2, regDest);

						this.AppendInstruction(instruction);

						if (IsSigned(tc))
						{
							CodeSignExtendTo32Bit(regDest, tc);
						}
						else
						{
							CodeZeroExtendTo32Bit(regDest, tc);
						}

						break;
					}

				// Rotating left by n is done as rotating right by width - n, where the width is 64
				// for L types and 32 otherwise. For narrow types, 32 is a multiple of the width of
				// the pattern repeated by ROR. Example: BYTE 0x81 ROL 1 becomes ROR 31, which
				// gives 0x03.
				case Core.LanguageModel.Operator.ROL:
					{
						Core.LanguageModel.IRegister regHelp2 = AllocateGPRegister();

						if (bLType)
						{
							CodeLoadConstant(64, Core.LanguageModel.TypeClass.DINT, regHelp2);
						}
						else
						{
							CodeLoadConstant(32, Core.LanguageModel.TypeClass.DINT, regHelp2);
						}

						CodeOperator(Core.LanguageModel.Operator.MINUS, Core.LanguageModel.TypeClass.DINT, regHelp2, reg2, ref regHelp2);
						CodeOperator(Core.LanguageModel.Operator.ROR, tc, reg1, regHelp2, ref regDest);

						FreeRegister(regHelp2);

						break;
					}

				case Core.LanguageModel.Operator.LT:
				case Core.LanguageModel.Operator.LE:
				case Core.LanguageModel.Operator.GT:
				case Core.LanguageModel.Operator.GE:
				case Core.LanguageModel.Operator.EQ:
				case Core.LanguageModel.Operator.NE:
				case Core.LanguageModel.Operator.Z_LT:
				case Core.LanguageModel.Operator.Z_LE:
				case Core.LanguageModel.Operator.Z_GT:
				case Core.LanguageModel.Operator.Z_GE:
				case Core.LanguageModel.Operator.Z_EQ:
				case Core.LanguageModel.Operator.Z_NE:
					{
						// String types are compared by FrontEnd.CodeStringCompare. All other types
						// compare with CMP and then set regDest to 1 or 0 with CSET, using the
						// condition that TranslateCondition picks for the signedness of tc.
						if (IsString(tc))
						{
							FrontEnd.CodeStringCompare(op, tc, reg1, reg2, ref regDest);
							return;
						}

						this.AppendInstruction(MakeCMP(reg1, reg2, bLType));

						Condition cond = TranslateCondition(op, IsSigned(tc), false);

						this.AppendInstruction(MakeCSET(regDest, cond));
						break;
					}

				case Core.LanguageModel.Operator.MIN:
				case Core.LanguageModel.Operator.MAX:
					{
						if (IsString(tc))
						{
							Assert(reg1 == regDest, "Wrong destination register");
							FrontEnd.CodeMinMax(op, tc, reg1, reg2);
							return;
						}

						// After CMP reg1, reg2, CSEL writes reg1 when the condition holds and reg2
						// otherwise. Signedness matters here: for 0xFFFFFFFF and 1, unsigned MIN
						// gives 1, while signed MIN reads the first value as -1 and returns it.
						this.AppendInstruction(MakeCMP(reg1, reg2, bLType));

						Condition cond = Condition.None;

						if (op == Core.LanguageModel.Operator.MIN)
						{
							if (!IsSigned(tc))
							{
								cond = Condition.CC;    // Unsigned 'lower'
							}
							else
							{
								cond = Condition.LT;    // Signed 'less than'
							}
						}
						else
						{
							if (!IsSigned(tc))
							{
								cond = Condition.HI;    // Unsigned 'higher'
							}
							else
							{
								cond = Condition.GT;    // Signed 'greater than'
							}
						}

						AppendInstruction(MakeCSEL(reg1, reg2, regDest, cond, bLType));

						break;

					}

				// reg1 holds the address on entry and the result on exit. The exclusive load reads
				// the old value, then 1 is stored exclusively with the store status written into
				// reg1, and that status is ORed with the old value. The result is therefore 0 only
				// when the old value was 0 and the store reported success.
				case Core.LanguageModel.Operator.TEST_AND_SET:
					{
						Assert(tc == Core.LanguageModel.TypeClass.DWORD, "DWORD type expected for operator Test_And_Set");
						Assert(reg1 == regDest, "Invalid register usage");

						Core.LanguageModel.IRegister regValue = AllocateGPRegister();
						Core.LanguageModel.IRegister regOld = AllocateGPRegister();

						AppendInstruction(MakeLoadExclusiveRegister(tc, reg1, regOld));
						CodeLoadConstant(1, Core.LanguageModel.TypeClass.DWORD, regValue);
						AppendInstruction(MakeStoreExclusiveRegister(tc, reg1, reg1, regValue));
						CodeOperator(Core.LanguageModel.Operator.BIT_OR, Core.LanguageModel.TypeClass.DWORD, reg1, regOld, ref reg1);

						FreeRegister(regOld);
						FreeRegister(regValue);

						break;
					}

				case Core.LanguageModel.Operator.__XADD:
					{
						Assert(tc == Core.LanguageModel.TypeClass.DINT, "DINT type expected for operator __XADD");

						string strLoop = Adapter.MakeUniqueLabel("__xadd__");
						DefineLabel(strLoop);

						Core.LanguageModel.IRegister regSum = AllocateGPRegister();
						Core.LanguageModel.IRegister regOld = AllocateGPRegister();
						Core.LanguageModel.IRegister regStatus = AllocateGPRegister();

						// Retry loop: the exclusive store writes its status into regStatus, and a
						// non-zero status jumps back to reload and re-add. The old value is kept
						// in regOld and returned.
						AppendInstruction(MakeLoadExclusiveRegister(tc, reg1, regSum));
						CodeMove(regSum, regOld);
						CodeOperator(Core.LanguageModel.Operator.PLUS, tc, reg2, regSum, ref regSum);
						AppendInstruction(MakeStoreExclusiveRegister(tc, regStatus, reg1, regSum));
						CodeJump(regStatus, strLoop, false, false, false);
						CodeMove(regOld, regDest);

						FreeRegister(regStatus);
						FreeRegister(regSum);
						FreeRegister(regOld);

						break;
					}

				// regDest holds the new value on entry and the success flag on exit. If the loaded
				// value differs from reg2, the code jumps to strNotEqual. Otherwise regDest is
				// stored exclusively with the status written into regLoaded, and NOT on that BOOL
				// status turns a status of 0 into 1.
				case Core.LanguageModel.Operator.__COMPARE_AND_SWAP:
					{
						Assert(tc == Core.LanguageModel.TypeClass.LWORD, "LWORD type expected for operator __COMPARE_AND_SWAP");
						Assert((reg1 != regDest) && (reg2 != regDest), "Invalid register usage");

						string strNotEqual = Adapter.MakeUniqueLabel("CAS_NE");
						string strEqual = Adapter.MakeUniqueLabel("CAS_EQ");

						Core.LanguageModel.IRegister regLoaded = AllocateGPRegister();

						AppendInstruction(MakeLoadExclusiveRegister(tc, reg1, regLoaded));
						CodeJump(Core.LanguageModel.Operator.NE, Core.LanguageModel.TypeClass.LWORD, reg2, regLoaded, strNotEqual);
						AppendInstruction(MakeStoreExclusiveRegister(tc, regLoaded, reg1, regDest));
						CodeOperator(Core.LanguageModel.Operator.NOT, Core.LanguageModel.TypeClass.BOOL, regLoaded, null, ref regDest);
						CodeJump(strEqual);

						// On a mismatch the loaded value is stored back exclusively, so memory
						// keeps its value whether or not that store succeeds, and regDest is set
						// to 0.
						DefineLabel(strNotEqual);

						AppendInstruction(MakeStoreExclusiveRegister(tc, reg1, reg1, regLoaded));
						CodeLoadConstant(0, Core.LanguageModel.TypeClass.DWORD, regDest);

						DefineLabel(strEqual);

						FreeRegister(regLoaded);

						break;
					}

				default:
					Assert(false, "Operator not defined");
					break;
			}
		}
	}
}
