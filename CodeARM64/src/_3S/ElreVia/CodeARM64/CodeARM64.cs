/*
 * Emits ARM64 machine words into _code for stack pops, returns and floating-point vector loads,
 * stores and arithmetic. A vector value lives in a chain of FPU registers linked through
 * PartnerReg. AllocateRegisterTuple builds such chains, GetRegCount measures them, and the load,
 * store and operator routines walk them one 128-bit register at a time, with scalar instructions
 * for a leftover tail. MakeOperatorVec reports through its ref dimension how many elements each
 * emitted instruction consumed, and the loops that call it stop when that count reaches zero or
 * below. RecordCodegenStack keeps the running and peak stack depth in _nCodegenStack and
 * _nMaxCodegenStack, and any temporary GP register that CalculateNewBase hands back with its out
 * flag set must be released by the caller.
 */
using System.Collections;
using PELTELOR.ElreVia.Core.LanguageModel;
namespace PELTELOR.ElreVia.CodeARM64
{
    public partial class CodeARM64 : IRiscBackEnd12, IRiscBackEnd11, IRiscBackEnd10, IRiscBackEnd9, IRiscBackEnd8, IRiscBackEnd7, IRiscBackEnd6, IRiscBackEnd5, IRiscBackEnd4, IRiscBackEnd3, IRiscBackEnd2, IRiscBackEnd, IRiscBackEndMisalignedAccess, ITryCatchBackEnd, IRiscBackEndExceptionInfo, IRiscBackEndVectorUnit
    {
        /// <summary>
        /// Pops from the last register toward the first, so the registers come off in the reverse
        /// of their listed order. Pairs are chosen by the count still left, not by the total
        /// length. With three registers, regs[2] is popped alone (i=3 is odd), then regs[0] and
        /// regs[1] as one pair (i=2). An empty array emits nothing, and every register must share
        /// regs[0]'s type.
        /// </summary>
        private void CodePop(params IRegister[] regs)
        {
            if (regs.Length == 0)
                return;
            RegisterType regCommonType = regs[0].Type;
            int i = regs.Length;
            while (i > 0)
            {
                Assert(regs[i - 1].Type == regCommonType, "Invalid register type");
                if ((i % 2) == 0)
                {
                    Assert(regs[i - 2].Type == regCommonType, "Invalid register type");
                    AppendInstruction(xMakePopRegisterPair(regs[i - 2], regs[i - 1]));
                    // Each pop lowers the recorded depth by 16 bytes. An FPU pair lowers it by 32
                    // in total, but a single FPU pop only by 16.
                    RecordCodegenStack(-16);
                    if (regCommonType == RegisterType.FPURegister)
                        RecordCodegenStack(-16);
                    i -= 2;
                }
                else
                {
                    AppendInstruction(xMakePopRegister(regs[i - 1]));
                    RecordCodegenStack(-16);
                    i -= 1;
                }
            }
        }

        private void CodeReturn(IRegister reg)
        {
            // The register's number goes into the Rn field, so the return branches to the address
            // held in that register.
            uint uiCode = 0xD65F0000;           // RET
            SetRn(ref uiCode, reg);
            AppendInstruction(uiCode);
        }

        private void RecordCodegenStack(int nStack) {
            // The delta is signed: pops pass negative values, so the peak only grows while pushes
            // raise the depth past its previous maximum.
            _nCodegenStack += nStack;
            if (_nCodegenStack > _nMaxCodegenStack) {
                _nMaxCodegenStack = _nCodegenStack;
            }
        }

        // Append instructions
        private void AppendInstruction(uint uiInstruction)
        {
            // A raw 32-bit word is wrapped in an Instruction entry; the overloads below append
            // entries that are already built, as they are.
            _code.AppendEntry(new Instruction(uiInstruction));
        }

        private void AppendInstruction(BranchInstruction instr)
        {
            _code.AppendEntry(instr);
        }

		private void AppendInstruction(MultipleInstructionEntry instr)
        {
            _code.AppendEntry(instr);
        }

        private void AppendInstruction(LoadPCRelativeInstruction instr)
        {
            _code.AppendEntry(instr);
        }

        public int VectorRegisterSize
        {
            // 16 bytes per register is the basis for the lane counts in VectorRegisterElements.
            get { return 16; }                          // If supported ARM64 normally has 16 byte
        }

        public int VectorAlignment
        {
            get { return 8; }
        }

        // element count of one vector register (e.g. double 2, real 4)
        public int VectorRegisterElements(TypeClass tc)
        {
            // 16 bytes divided by the element size gives 2 lanes of 8 bytes or 4 lanes of 4 bytes.
            // Any other type class reports 0.
            if (tc == TypeClass.real64)
                return 2;
            if (tc == TypeClass.real32)
                return 4;
            return 0;
        }

        private static int GetRegCount(IRegister reg)
        {
            // Counts the length of the chain by following PartnerReg; a null register gives 0.
            int nCount = 0;
            while (reg != null)
            {
                nCount++;
                reg = reg.PartnerReg;
            }
            return nCount;
        }

        // Allocate vector register (multiple registers if dimension > 4)
        public IRegister2 AllocateRegisterTuple(RegisterType regType, int count)
        {
            // First-fit search for count adjacent free entries (Usage 0) in the register list. It
            // marks each one used, links each to the next through PartnerReg, and returns the
            // first. For count 2 with usages [0,1,0,0], index 0 fails at index 1, so the scan
            // resumes at index 2 and returns entries 2 and 3. It returns null when no run fits.
            ArrayList regs = RegMan.GetRegisterList(regType);
            for (int i = 0; i < regs.Count; i++)
            {
                // The bound i + count - 1 < Count keeps the whole run inside the list, so regs[k]
                // below never reads past the end.
                if ((regs[i] as IRegister2).Usage == 0 && i + count - 1 < regs.Count)
                {
                    bool bAllFree = true;
                    int k = i + 1;
                    for (; k < i + count; k++)
                    {
                        if ((regs[k] as IRegister2).Usage != 0)
                        {
                            bAllFree = false;
                            break;
                        }
                    }
                    if (bAllFree == false)
                    {
                        // On a used register inside the run, the scan resumes after that used
                        // register.
                        i = k - 1;
                        continue;
                    }
                    IRegister2 regPrev = null;
                    IRegister2 regStart = null;
                    // The adjacency matters because LD1 and ST1 multiple-structure instructions
                    // encode only the first register and use the following numbered ones.
                    for (k = i; k < i + count; k++)
                    {
                        IRegister2 reg = regs[k] as IRegister2;
                        reg.Use();
                        if (regStart == null)
                            regStart = reg;
                        if (regPrev != null)
                            regPrev.PartnerReg = reg;
                        regPrev = reg;
                    }
                    return regStart;
                }
            }
            return null;
        }

        // Allocate vector register (multiple registers if dimension > 4/FP)
        public IRegister AllocateRegister(TypeClass basetc, int dimension)
        {
            // Ceiling division by the lane count: a real32 vector of dimension 6 gives (6 + 3) / 4
            // = 2 registers. A dimension of 0 gives 0, and null comes back.
            int count = (dimension + VectorRegisterElements(basetc) - 1) / VectorRegisterElements(basetc);
            if (count <= 0)
                return null;
            return AllocateRegisterTuple(RegisterType.FPURegister, count);
        }

        /// <summary>
        /// Builds an LD1 multiple-structures load with no post-increment. The chain length (1 to 4)
        /// selects the register-count opcode, and a chain of any other length leaves the opcode 0.
        /// The size field 2 gives .4S for real32 and 3 gives .2D for real64, both with the 128-bit
        /// Q bit set. Rt names only the chain's first register.
        /// </summary>
        private uint MakeLoadVecReg(TypeClass basetc, IRegister regBase, IRegister regDest)
        {
            // LD1 {Vt.<T> ,...}, [Xn|SP]    T1
            uint uiInstruction = 0x0c400000;

            // Opcode
            int regCount = GetRegCount(regDest);
            uint opcode = 0;
            if (regCount == 1)
                opcode = 0x7;                       // 0111
            else if (regCount == 2)
                opcode = 0xA;                       // 1010
            else if (regCount == 3)
                opcode = 0x6;        // error in documentation        0110
            else if (regCount == 4)
                opcode = 0x2;                       // 0010
            
            // size field (type)
            uint size = 0;
            if (basetc == TypeClass.real32)
                size = 0x2;
            else if (basetc == TypeClass.real64)
                size = 0x3;

            uint bit30 = 0x1;       // 128bit

            SetBits(ref uiInstruction, 30, 1, bit30);
            SetBits(ref uiInstruction, 12, 4, opcode);
            SetBits(ref uiInstruction, 10, 2, size);
            SetRn(ref uiInstruction, regBase);
            SetRt(ref uiInstruction, regDest);

            return uiInstruction;
        }

        /// <summary>
        /// Same field layout as MakeStoreVecReg's load twin, differing only in the base word. Any
        /// change to the opcode or size selection must be made in both.
        /// </summary>
        private uint MakeStoreVecReg(TypeClass basetc, IRegister regBase, IRegister regSrc)
        {
            // ST1 {Vt.<T>, ...}, [Xn|SP]   T1 variant
            // opcode size 11x0 => ST1 (multiple structures)
            uint uiInstruction = 0x0c000000;

            // Opcode
            int regCount = GetRegCount(regSrc);
            uint opcode = 0;
            if (regCount == 1)
                opcode = 0x7;                       // 0111
            else if (regCount == 2)
                opcode = 0xA;                       // 1010
            else if (regCount == 3)
                opcode = 0x6;        
            else if (regCount == 4)
                opcode = 0x2;                       // 0010

            // size field (type)
            uint size = 0;
            if (basetc == TypeClass.real32)
                size = 0x2;
            else if (basetc == TypeClass.real64)
                size = 0x3; 

            uint bit30 = 0x1;       // 128bit

            SetBits(ref uiInstruction, 30, 1, bit30);
            SetBits(ref uiInstruction, 12, 4, opcode);
            SetBits(ref uiInstruction, 10, 2, size);
            SetRn(ref uiInstruction, regBase);
            SetRt(ref uiInstruction, regSrc);

            return uiInstruction;

        }

        // recalculate the base address for vector operations (returns base+index, new register for result if calculation needed)
        private IRegister CalculateNewBase(IRegister regBase, IRegister regIndex, int nOffset, int nScale, bool forceNew, out bool free)
        {
            // free becomes true exactly when a new GP register is allocated. Otherwise regBase
            // itself is returned and must not be freed.
            free = false;
            if (regIndex != null)
            {
                // The index register is scaled in place, so a later address built from the same
                // index must not scale it again.
                CodeScaleIndexRegister(TypeClass.int32, regIndex, nScale);

                IRegister tmp = AllocateGPRegister();
                free = true;
                if (nOffset != 0)
                {
                    // The sum is built in tmp as tmp = offset, then tmp = base + tmp, then tmp =
                    // tmp + index.
                    CodeLoadConstant((long)nOffset, TypeClass.int64, tmp);
                    AppendInstruction(MakeADDExtendedRegister32Bit(tmp, regBase, tmp));
                    AppendInstruction(MakeADDExtendedRegister32Bit(tmp, tmp, regIndex));
                }
                else
                {
                    AppendInstruction(MakeADDExtendedRegister32Bit(tmp, regBase, regIndex));
                }

                return tmp;
            }
            else
            {
                IRegister tmp;
                if (nOffset != 0)
                {
                    free = true;

                    tmp = AllocateGPRegister();
                    // An offset of -32 takes the immediate path as SUB tmp, base, #32. An offset
                    // of 5000 exceeds the 12-bit range 0..4095, so it is loaded as a constant and
                    // added as a register.
                    bool neg = nOffset < 0;
                    uint u = (uint)(neg ? -nOffset : nOffset);

                    if (FitsInUnsigned12(u))
                    {
                        AppendInstruction(MakeAddSubImmediate(!neg, true, regBase, u, false, tmp));
                    }
                    else
                    {
                        CodeLoadConstant((long)nOffset, TypeClass.int64, tmp);
                        AppendInstruction(MakeADDExtendedRegister32Bit(tmp, regBase, tmp));
                    }
                }
                else if (forceNew)
                {
                    // forceNew hands back a private copy even when no arithmetic is needed, so the
                    // caller may advance it without changing regBase.
                    free = true;
                    tmp = AllocateGPRegister();
                    CodeMove(regBase, tmp);
                }
                else
                {
                    tmp = regBase;
                }
                return tmp;
            }
        }
        
        public void CodeLoadVec(TypeClass basetc, int dimension, bool fullRegister, IRegister regBase, IRegister regIndex, int nOffset, int nScale, ref IRegister regDest)
        {
            // count ends up as the number of full registers. For real32 with dimension 7, count is
            // (7 + 3) / 4 = 2, then drops to 1 because 7 % 4 is 3. That leaves 3 elements (12
            // bytes) for the tail. With fullRegister set, dimension is rounded up to 8 instead and
            // no tail remains.
            int elemCount = VectorRegisterElements(basetc);
            int count = (dimension + elemCount - 1) / elemCount;
            if (fullRegister)
                dimension = count * elemCount;
            if (dimension % elemCount != 0)
                count--;

            if (regDest == null)
                regDest = count > 0 ? AllocateRegisterTuple(RegisterType.FPURegister, count) : null;
            else
                Assert(GetRegCount(regDest) == count, "Too small vector register passed.");

            if (regDest != null)
            {
                bool bFree;
                // LD1 does not write back to its base, so the base need not be a private copy
                // here.
                IRegister regB = CalculateNewBase(regBase, regIndex, nOffset, nScale, false, out bFree);
                AppendInstruction(MakeLoadVecReg(basetc, regB, regDest));
                if (bFree)
                    FreeRegister(regB);
            }

            // Process remainder by scalar to avoid overread
            int remainder = dimension - count * elemCount;
            if (remainder != 0)
            {
                // find end of register list
                IRegister li = regDest;
                while (li != null && li.PartnerReg != null)
                    li = li.PartnerReg;

                var tmp = AllocateFPURegister();
                // The tail register is appended to the end of the chain, so the chain holds count
                // + 1 registers afterward.
                if (li != null) li.PartnerReg = tmp;
                else regDest = tmp;

                // Two real32 elements make 8 bytes and are loaded as one real64. One real64
                // element also makes 8 bytes.
                int bytes = remainder * (basetc == TypeClass.real32 ? 4 : 8);

                switch (bytes)
                {
                    case 4:
                        CodeLoad(TypeClass.real32, regBase, regIndex, nOffset + count * 16, tmp, nScale);
                        break;

                    case 8:
                        CodeLoad(TypeClass.real64, regBase, regIndex, nOffset + count * 16, tmp, nScale);
                        break;

                    case 12:
                        {
                            bool freeBase;
                            // forceNew makes sure b is a private register, because it is advanced
                            // by 8 below.
                            // When the full registers were loaded, regIndex is already scaled.
                            IRegister b = CalculateNewBase(regBase, regIndex, nOffset + count * 16, li != null ? 1 : nScale, true, out freeBase);
                            
                            // Scale -1 together with a null index loads straight from b, whose
                            // address already includes offset and index.
                            CodeLoad(TypeClass.real64, b, null, 0, tmp, -1);            // loads 8 bytes (first 2 components)
                            AppendInstruction(MakeAddSubImmediate(true, true, b, 8u, false, b));       // add b, b, #8

                            // remaining 4 bytes
                            uint ld = 0x4D408000;
                            SetRn(ref ld, b);
                            SetRt(ref ld, tmp);
                            AppendInstruction(ld);

                            if (freeBase)
                                FreeRegister(b);
                            break;
                        }
                }
            }
        }

        public void CodeStoreVec(TypeClass basetc, int dimension, bool fullRegister, IRegister regBase, IRegister regIndex, int nOffset, int nScale, IRegister regSrc)
        {
            // The split mirrors CodeLoadVec, so a chain it produced is stored with the same
            // full-register and tail layout. For real64 with dimension 3, register A is stored by
            // ST1 and register B goes to nOffset + 16 as one real64.
            int elemCount = VectorRegisterElements(basetc);
            int count = (dimension + elemCount - 1) / elemCount;
            if (fullRegister)
                dimension = count * elemCount;

            IRegister li = null;
            IRegister prev = null;

            // ST1 counts every register in the chain, so the tail register is cut off by clearing
            // its predecessor's PartnerReg before the store.
            if (dimension % elemCount != 0)
            {
                count--;
                li = regSrc;
                while (li != null)
                {
                    if (li.PartnerReg == null) break;
                    prev = li;
                    li = li.PartnerReg;
                }
                if (prev != null) prev.PartnerReg = null;
            }

            // ST1 is emitted only when at least one full register exists. A chain of a single tail
            // register has no predecessor to cut.
            if (count >= 1)
            {
                bool bFree;
                IRegister regB = CalculateNewBase(regBase, regIndex, nOffset, nScale, false, out bFree);
                AppendInstruction(MakeStoreVecReg(basetc, regB, regSrc));
                if (bFree)
                    FreeRegister(regB);
            }

            int remainder = dimension - count * elemCount;

            if (remainder != 0)
            {
                // Restores the link cut above, so the caller's chain is whole again.
                if (prev != null) prev.PartnerReg = li;

                int bytes = remainder * (basetc == TypeClass.real32 ? 4 : 8);

                switch (bytes) 
                {
                    case 4:
                        CodeStore(TypeClass.real32, regBase, regIndex, nOffset + count * 16, li, nScale);
                        break;

                    case 8:
                        CodeStore(TypeClass.real64, regBase, regIndex, nOffset + count * 16, li, nScale);
                        break;

                    case 12:
                        {
                            bool freeBase;
                            // forceNew is needed because b is advanced by 8 below.
                            IRegister b = CalculateNewBase(regBase, regIndex, nOffset + count * 16, nScale, true, out freeBase);
                            
                            CodeStore(TypeClass.real64, b, null, 0, li, -1);
                            AppendInstruction(MakeAddSubImmediate(true, true, b, 8u, false, b));

                            // remaining 4 bytes
                            uint uiInstruction = 0x4D008000;
                            SetRn(ref uiInstruction, b);
                            SetRt(ref uiInstruction, li);
                            AppendInstruction(uiInstruction);

                            if (freeBase)
                                FreeRegister(b);
                            break;
                        }
                }
            }
        }

        //------------------------------------------------------------------------
        // Vector operations
        //------------------------------------------------------------------------

        // Vector element-wise scalar division => FDIV
        private uint MakePartialVecDiv(TypeClass basetc, IRegister reg1, IRegister reg2, IRegister regDest, int dimension)
        {
            // Handles a division shorter than a full register. Dimension 1 becomes a scalar FDIV.
            // Only real32 dimensions 2 and 3 reach the vector path, because real64 calls with
            // dimension under 2 are always 1.
            if (dimension == 1)
                return MakeFloatingPointDataProcessing2Source(Operator.c_div, reg1, reg2, regDest, basetc == TypeClass.real64);

            IRegister regWork;

            // When the dividend is also the destination, a fresh scratch register holds the
            // divisor copy so the dividend is not overwritten. Otherwise regDest is scratch, since
            // the result replaces it anyway.
            if (reg1 != regDest)
            {
                regWork = regDest;
            }
            else
            {
                regWork = AllocateFPURegister();
            }

            // Take care for dimension 3
            bool bD1 = false;
            int lane = 0;
            // Dimension 2 uses the 64-bit form, which has exactly two real32 lanes, so no lane
            // needs patching. Dimension 3 uses the 128-bit form, whose fourth lane (lane 3) is
            // patched.
            if (dimension == 2)
            {
                lane = 0;
                bD1 = true;
            }
            else
            {
                lane = 3;
                bD1 = false;
            }

            // Copy the divider into the work register and set its unused lane
            if (lane != 0)
            {
                if (regWork != reg2)
                {
                    // regWork = reg2
                    uint move = 0x4EA01C00;
                    SetRm(ref move, reg2);
                    SetRn(ref move, reg2);
                    SetRd(ref move, regWork);
                    AppendInstruction(move);
                }

                reg2 = regWork;
                // Overwrites lane 3 of the copied divisor, taking component 0 of the same register
                // as its source, so the unused lane no longer divides by whatever the register
                // held.
                CodeSetComponent(basetc, reg2, lane, reg2, 0);
            }

            // set FDIV vector
            uint uiInstruction = 0x2E20FC00;
            // 0010_1110_0010_0000_1111_11nn_nnnd_dddd

            uint bit22 = (uint)((basetc == TypeClass.real64) ? 0x1 : 0x0);
            // Q = 0 picks the 64-bit form for dimension 2, and Q = 1 the 128-bit form otherwise.
            uint bit30 = (uint)((bD1) ? 0x0 : 0x1);
            SetBits(ref uiInstruction, 30, 1, bit30);
            SetBits(ref uiInstruction, 22, 1, bit22);
            SetRn(ref uiInstruction, reg1);
            SetRm(ref uiInstruction, reg2);
            SetRd(ref uiInstruction, regDest);

            // Only the scratch register allocated above is released; regDest stays with the
            // caller.
            if (regWork != regDest)
            {
                FreeRegister(regWork);
            }

            return uiInstruction;
        }

        private static Operator GetScalarOpFromVecOp(Operator vecOp)
        {
            switch (vecOp)
            {
                case Operator.c_vecAdd:
                    return Operator.c_add;
                case Operator.c_vecSub:
                    return Operator.c_sub;
                case Operator.c_vecMul:
                    return Operator.c_mul;
                case Operator.c_vecDiv:
                    return Operator.c_div;
                case Operator.c_vecMax:
                    return Operator.c_max;
                case Operator.c_vecMin:
                    return Operator.c_min;
                case Operator.c_vecSqrt:
                    return Operator.c_sqrt;
                default:
                    // Operators with no scalar twin map to the enum value 0.
                    return 0;
            }
        }

        /// <summary>
        /// Builds one instruction covering one register of a chain and lowers dimension by the
        /// elements it consumed. For real32 with dimension 7, the first call takes 4 and leaves 3.
        /// The second call uses a full 128-bit operation on the last register, leaving -1, which
        /// ends the caller's loop. A division of 3 elements instead goes to MakePartialVecDiv and
        /// sets dimension to 0.
        /// </summary>
        private uint MakeOperatorVec(Operator op, TypeClass basetc, IRegister reg1, IRegister reg2, IRegister regDest, ref int dimension)
        {
            int regComponents = (basetc == TypeClass.real32) ? 4 :2;
            if ((op == Operator.c_vecDiv) && dimension < regComponents)
            {
                uint resDiv = MakePartialVecDiv(basetc, reg1, reg2, regDest, dimension);
                dimension = 0;
                return resDiv;
            }

            if (dimension == 1)
            {
                dimension = 0;
                
                // switch back to scalar Mul, Add, Sub, Div, Sqrt, Min, Max
                Operator scalarOp = GetScalarOpFromVecOp(op);
                // Square root takes one source, so reg2 is not read here.
                if (scalarOp == Operator.c_sqrt)
                    return MakeFloatingPointDataProcessing1Source(scalarOp, reg1, regDest, basetc == TypeClass.real64);
                return MakeFloatingPointDataProcessing2Source(scalarOp, reg1, reg2, regDest, basetc == TypeClass.real64);
            }

            uint uiInstruction = 0;
            // first entry of instruction for operators: add, sub, mul, div, max, min, sqrt
            if (op == Operator.c_vecAdd)
                uiInstruction = 0x0E20D400;     // FADD
            else if (op == Operator.c_vecSub)
                uiInstruction = 0x0EA0D400;     // FSUB
            else if (op == Operator.c_vecMul)
                uiInstruction = 0x2E20DC00;     // FMUL
            else if (op == Operator.c_vecDiv)
                uiInstruction = 0x2E20FC00;     // FDIV
            else if (op == Operator.c_vecMax)
                uiInstruction = 0x0E20F400;     // FMAX
            else if (op == Operator.c_vecMin)
                uiInstruction = 0x0EA0F400;     // FMIN
            else if (op == Operator.c_vecSqrt)
                uiInstruction = 0x2EA1F800;     // FSQRT
            else
                Assert(false, "Unknown Vector Operator");

            uint bit22 = (uint)((basetc == TypeClass.real64) ? 0x1 : 0x0);

            uint bit30 = 1;		// default for everything at least 2x64 bit floating points	
            // A real32 remainder of exactly 2 uses the 64-bit form. Any other remainder below a
            // full register still runs the full-width operation.
            if ((basetc == TypeClass.real32) && (dimension == 2))
            {
                bit30 = 0;
                dimension = dimension - 2;
            }
            else
                dimension = dimension - regComponents;

            SetBits(ref uiInstruction, 30, 1, bit30);
            SetBits(ref uiInstruction, 22, 1, bit22);
            // reg2 is null for FSQRT, so its Rm field keeps the value from the base word.
            if (reg1 != null)
                SetRn(ref uiInstruction, reg1);
            if (reg2 != null)
                SetRm(ref uiInstruction, reg2);
            SetRd(ref uiInstruction, regDest);

            return uiInstruction;
        }

        /// <summary>
        /// Computes a dot product into regDest. It multiplies the first registers of both chains,
        /// adds each following register pair's products with FMLA, then folds the lanes with
        /// pairwise adds. For real32 of dimension 8 this gives FMUL d = a0*b0, FMLA d += a1*b1, and
        /// two FADDP, leaving the sum in lane 0.
        /// </summary>
        private void CodeOperatorDotVecVec(Operator op, TypeClass basetc, int dimension, IRegister reg1, IRegister reg2, ref IRegister regDest)
        {
            if (regDest == null)
                regDest = AllocateFPURegister();

            // w0, w1, w2, ..., wd
            // x0, x1, x2, ..., xd
            AppendInstruction(MakeOperatorVec(Operator.c_vecMul, basetc, reg1, reg2, regDest, ref dimension));

            uint uiInstruction;
            IRegister li1 = reg1.PartnerReg;
            IRegister li2 = reg2.PartnerReg;
            while (dimension > 0)
            {
                // FMLA dest, li2, li1
                uiInstruction = 0x0E20CC00;    
                // 0000_1110_0?1m_mmmm_1100_11nn_nnnd_dddd
                // multiply and accumulate into destination

                SetBit(ref uiInstruction, 30, true);
                // Every FMLA is full width, so a partly used last register contributes all its
                // lanes.
                SetBit(ref uiInstruction, 22, basetc == TypeClass.real64);
                SetRm(ref uiInstruction, li1);
                SetRn(ref uiInstruction, li2);
                SetRd(ref uiInstruction, regDest);
                AppendInstruction(uiInstruction);

                dimension -= (basetc == TypeClass.real32 ? 4 : 2);      // Component count
                li1 = li1.PartnerReg;
                li2 = li2.PartnerReg;
            }

            // compress dest (dimension x w) into 'x' 
            uiInstruction = 0x2E20D400;
            // FADDP 0?10 1110 0?1m mmmm 1101 01nn nnnd dddd

            SetBit(ref uiInstruction, 30, true);
            SetBit(ref uiInstruction, 22, basetc == TypeClass.real64);      // component type
            SetRm(ref uiInstruction, regDest);
            SetRn(ref uiInstruction, regDest);
            SetRd(ref uiInstruction, regDest);
            AppendInstruction(uiInstruction);

            // 2 paired adds for < 64 bit types because we have 4 in FPU vector
            if (basetc == TypeClass.real32)
                AppendInstruction(uiInstruction);

            // free registers of partly result
            if (regDest.PartnerReg != null)
            {
                // Releases the register linked after regDest and unlinks it, leaving the result as
                // a single register.
                FreeRegister(regDest.PartnerReg);
                regDest.PartnerReg = null;
            }
        }


        // Such operations have vectors as results
        public void CodeOperatorVecVec(Operator op, TypeClass basetc, int dimension, IRegister reg1, IRegister reg2, ref IRegister regDest)
        {
            // Vector results are produced per register of the chains. An allocated destination is
            // sized to reg1's chain length, and operators not listed here emit nothing.
            switch (op)
            {
                case Operator.c_vecDot:
                    // just save first entry registers (w,x) because rest will 'end' in (w)
                    CodeOperatorDotVecVec(op, basetc, dimension, reg1, reg2, ref regDest);
                    break;

                // single register instruction
                case Operator.c_vecSqrt:       
                    if (regDest == null)
                        regDest = AllocateRegisterTuple(RegisterType.FPURegister, GetRegCount(reg1));

                    var current1 = reg1;
                    var current = regDest;

                    // Source and destination chains advance together, one register per emitted
                    // instruction.
                    while (dimension > 0)
                    {
                        var instruction = MakeOperatorVec(op, basetc, current1, null, current, ref dimension);
                        AppendInstruction(instruction);
                        current1 = current1.PartnerReg;
                        current = current.PartnerReg;
                    }
                    break;

                case Operator.c_vecDiv:
                case Operator.c_vecMul:
                case Operator.c_vecAdd:
                case Operator.c_vecSub:
                case Operator.c_vecMin:
                case Operator.c_vecMax:
                    if (regDest == null)
                        regDest = AllocateRegisterTuple(RegisterType.FPURegister, GetRegCount(reg1));

                    var current2 = reg2;
                    IRegister current1dest = reg1;
                    IRegister currentdest = regDest;

                    // All three chains must be at least as long as the registers needed for
                    // dimension, since each loop step reads PartnerReg of every one.
                    while (dimension > 0)
                    {
                        var instruction = MakeOperatorVec(op, basetc, current1dest, current2, currentdest, ref dimension);
                        AppendInstruction(instruction);
                        current1dest = current1dest.PartnerReg;
                        current2 = current2.PartnerReg;
                        currentdest = currentdest.PartnerReg;
                    }
                    break;
                default:
                    break;
            }
        }
		
		public void CodeOperatorScalarVecMultiplyAdd(TypeClass basetc, int dimension, IRegister accumReg, IRegister scalarReg, IRegister vecReg)
        {
            // use Fused Multiply Add if available (FPU has addition)
            // op1 * op2 + op3
            IRegister reg = vecReg;
            IRegister reg0 = accumReg;

            // Adds scalar * vector into the accumulator chain, one register per step, using lane 0
            // of scalarReg. When exactly one element remains, it switches to a scalar FMADD and
            // stops. For real32 of dimension 5, one full FMLA runs and then one FMADD on the next
            // register's lane 0.
            int regComponents = (basetc == TypeClass.real32) ? 4 : 2;
            while (reg != null)
            {
                uint uiInstruction;
                if (dimension == 1)
                {
                    uiInstruction = 0x1F000000; // 0001_1111_?0?_mmmmm_0_aaaaa_nnnnn_ddddd
                    SetBit(ref uiInstruction, 22, basetc == TypeClass.real64);
                    SetRm(ref uiInstruction, scalarReg);
                    SetRn(ref uiInstruction, reg);
                    // Ra and Rd both name the accumulator, so the fused add reads and writes the
                    // same register.
                    SetRa(ref uiInstruction, reg0.Num);
                    SetRd(ref uiInstruction, reg0);
                    AppendInstruction(uiInstruction);
                    return;
                }
                
                // FMLA vd.p, vn.p, vm.p[index]
                // multiply scalar with vector and add result to dest
                // vmd.0 represents scalar here but is actually vm.0.0  (multiply vm.0 with [0] index
                uiInstruction = 0x0F801000;      // 0?00_1111_1?0?_LMmm_0001_H0nn_nnnd_dddd
                // scalar multiply use index 0 (H = 0, L = 0)
                SetBit(ref uiInstruction, 22, basetc == TypeClass.real64);
                // Q = 1 selects the 128-bit form, so each step covers a full register of the
                // vector chain.
                SetBit(ref uiInstruction, 30, true);
                SetBit(ref uiInstruction, 21, false);
                SetBit(ref uiInstruction, 11, false);
                SetRm(ref uiInstruction, scalarReg);
                SetRn(ref uiInstruction, reg);
                SetRd(ref uiInstruction, reg0);

                AppendInstruction(uiInstruction);
                
                reg = reg.PartnerReg;
                reg0 = reg0.PartnerReg;
                dimension -= regComponents;
            }
        }

        // reg * reg + acc   [FPU add operation]
        public void CodeOperatorVecVecMultiplyAdd(TypeClass basetc, int dimension, IRegister accumReg, IRegister vecReg1, IRegister vecReg2)
        {
            // Adds reg1 * reg2 into the accumulator for every register, using the full 128-bit
            // form even on a partly filled last register. The loop length comes from vecReg1's
            // chain, so vecReg2 and accumReg must be at least as long.
            IRegister reg1 = vecReg1;
            IRegister reg2 = vecReg2;
            IRegister acc = accumReg;

            int regComponents = (basetc == TypeClass.real32) ?  4 : 2;
            while (reg1 != null)
            {
                // FMLA
                uint uiInstruction = 0x0E20CC00;    // := 0?00_1110_0?1m_mmmm_1100_11nn_nnnd_dddd

                SetBit(ref uiInstruction, 22, basetc == TypeClass.real64);		// 32 bit or 64 bit element 
                SetBit(ref uiInstruction, 30, true);                            // Q bit for 128 bit register

                SetRm(ref uiInstruction, reg1);
                SetRn(ref uiInstruction, reg2);
                SetRd(ref uiInstruction, acc);
                AppendInstruction(uiInstruction);

                reg1 = reg1.PartnerReg;
                reg2 = reg2.PartnerReg;
                acc = acc.PartnerReg;
                dimension -= regComponents;     // component strides
            }
        }

    } // Class
} // Namespace
