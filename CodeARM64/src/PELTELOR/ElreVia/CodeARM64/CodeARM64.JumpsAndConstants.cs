/*
 * Emits AArch64 machine code for branches, calls, register moves, bit access, stack adjustment and
 * constant loads, and finishes the instruction stream when the code is generated. Each Code*
 * method appends instruction words or entries to _code. Branches register a label usage, and
 * literal loads register an entry in _constantTable. GenerateCode must run last: it settles all
 * branch distances, appends the constant table, patches every PC-relative load and then hands the
 * list to _code.Generate. _gpRegsToSave and _fpuRegsToSave are shared scratch lists used by the
 * try epilog and by external calls. Emitted jumps and labels can discard the tracked global-data
 * state in _globaldatainfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM64
{
    public partial class CodeARM64 : IRiscBackEnd12,
                      IRiscBackEnd11,
                      IRiscBackEnd10,
                      IRiscBackEnd9,
                      IRiscBackEnd8,
                      IRiscBackEnd7,
                      IRiscBackEnd6,
                      IRiscBackEnd5,
                      IRiscBackEnd4,
                      IRiscBackEnd3,
                      IRiscBackEnd2,
                      IRiscBackEnd,
                      IRiscBackEndMisalignedAccess,
                      ITryCatchBackEnd,
                      IRiscBackEndExceptionInfo,
                      IRiscBackEndVectorUnit
    {
        #region IRiscBackEnd Members

        /// <summary>
        /// Builds the try epilog: it records which registers the prolog saves and what stack that
        /// costs, then emits the matching restore sequence and return.
        /// </summary>
        public void GenerateTryEpilog()
        {
            // Both lists are shared with CodeCall, so they are rebuilt from scratch here.
            _gpRegsToSave.Clear();
            _fpuRegsToSave.Clear();
            // Only general registers that were ever used are saved, plus the fixed set of special
            // registers added below.
            foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.General))
            {
                if (reg.EverUsed)
                {
                    _gpRegsToSave.Add(reg);
                }
            }
            _gpRegsToSave.Add(R_IP);
            _gpRegsToSave.Add(R_GP);
            _gpRegsToSave.Add(R_PRM);
            _gpRegsToSave.Add(R_BP);
            foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.FPU))
            {
                if (reg.EverUsed)
                {
                    _fpuRegsToSave.Add(reg);
                }
            }
            // CodePrologPush writes the pushes into _mieProlog rather than into the current
            // stream, and returns the bytes pushed; the GP and FPU totals are summed before being
            // recorded.
            int totalStackSize = CodePrologPush(_mieProlog, _gpRegsToSave.ToArray());
            totalStackSize += CodePrologPush(_mieProlog, _fpuRegsToSave.ToArray());
            RecordCodegenStack(totalStackSize);

            // Pops run in reverse push order: FPU registers first, then general registers, then
            // the frame pointer and link register pair.
            CodePop(_fpuRegsToSave.ToArray());
            CodePop(_gpRegsToSave.ToArray());
            CodePop(new IRegister[] { R_FP, R_LR });
            // Returns through R_LR, which was just reloaded by the last pop.
            CodeReturn(R_LR);
            (CurrentPOU as ICompiledPOU5).CodeGeneratorStackSize = _nMaxCodegenStack;
        }

        /// <summary>
        /// Finalization order matters: literal offsets are computed from the current sizes of all
        /// entries, so branch distances are settled before the constant table is appended and
        /// resolved.
        /// </summary>
        public ICompiledCode GenerateCode(ICompiledPOU cpou)
        {
            OptimizeJumpInstructions();
            AddAndResolveConstantTable();
            _code.Generate(cpou);
            return (ICompiledCode)_code;
        }

        //Compact jump instructions and re-Code() them, since they might require a smaller encoding.
        private void OptimizeJumpInstructions()
        {
            // Labels store the instruction index they mark, and their usages are the indices of
            // the instructions that reference them.
            IList<IRiscCompiledCodeEntry> instList = _code.InstructionList;
            ICollection<IRiscLabel> LabelUsages = _code.LabelTable.Values;
            // Collects each distinct branch that targets a label, so each one is re-encoded
            // exactly once at the end.
            _hsBranches.Clear();
            // Compactification can lead to new optimization opportunities, i.e. distances of jump instructions might shrink
            bool bDirty;
            // Repeats until a full pass over all labels changes no distance; a change in one
            // branch can shift the offsets measured for others.
            do
            {
                bDirty = false;
                foreach (IRiscLabel label in LabelUsages)
                {
                    // i is the index of the label's target instruction, and j, below, is the index
                    // of the referencing instruction.
                    int[] arrUsages = label.Usages;
                    int i = label.InstructionIndex;
                    for (int u = 0; u < arrUsages.Length; ++u)
                    {
                        // Usages that are not BranchInstruction entries are left for other
                        // resolution steps.
                        int j = arrUsages[u];
                        if (instList[j] is BranchInstruction)
                        {
                            BranchInstruction instrToJump = instList[j] as BranchInstruction;
                            if (!_hsBranches.Contains(instrToJump))
                            {
                                _hsBranches.Add(instrToJump);
                            }
                            int nOldDistance = instrToJump.Distance;
                            int nNewDistance = _code.GetDistance(i, j) + 4;//PC is at location j+4
                            // Any change marks the pass dirty, so every label is rescanned once
                            // more.
                            if (nNewDistance != nOldDistance)
                            {
                                instrToJump.Distance = nNewDistance;
                                bDirty = true;
                            }
                        }
                    }
                }
            } while (bDirty == true);

            //Finally modify branch instructions
            foreach (BranchInstruction b in _hsBranches)
            {
                // Encodes each branch with its final Distance after the loop has converged.
                b.Code();
            }
        }

        //Appends a constant table at the end of the code
        private void AddAndResolveConstantTable()
        {
            //don't do anything if there are no constants to dump
            if (_constantTable.Count == 0)
            {
                // With no literals, nothing is appended and no load needs patching.
                return;
            }

            //Dump table and get start address
            int idxTableStart = _code.AppendEntry(_constantTable);
            //Address of the constant table
            int nConstantTableOffset = _code.GetOffset(idxTableStart);

            // pc holds the byte offset of the current entry, built by summing CodeSize over the
            // entries before it, including the table just appended.
            int pc = 0;
            foreach (IRiscCompiledCodeEntry instr in _code.InstructionList)
            {
                if (instr is LoadPCRelativeInstruction)
                {
                    LoadPCRelativeInstruction ldint = instr as LoadPCRelativeInstruction;
                    // Byte distance from the load to its literal is the table start plus the
                    // entry's offset in the table, minus the load's own offset. For example, a
                    // load at 8 with the table at 64 and the entry at offset 8 gives 64 bytes.
                    int distInBytes = nConstantTableOffset + _constantTable.GetOffset(ldint.ConstantTableEntry) - pc;
                    Assert(distInBytes % 4 == 0, "Invlid pc-relative offset!");
                    // Converted to a word count, so 64 bytes becomes 16.
                    int real_distInBytes = distInBytes / 4;

                    // The imm19 field of a literal LDR holds a signed 19-bit word offset, so the
                    // value must lie within that signed range.
                    if (!BitHelper.FitsInSigned(real_distInBytes, 19))
                    {
                        Assert(false, "Error: pc-relative load offset out of range");
                    }
                    // Bits 5 through 23 of the stored word receive the offset; the register number
                    // set when the load was created stays untouched.
                    uint v = ldint.Insruction;
                    SetBits(ref v, 5, 19, (uint)real_distInBytes);
                    ldint.Insruction = v;
                }
                pc += (int)instr.CodeSize;
            }
        }
        #endregion IRiscBackEnd Members

        /////////////////////////////////////////////
        /// Conditional jumps
        /////////////////////////////////////////////
        #region Conditional jumps

        public void CodeJump(IRegister regCond, string stLabel, bool bJumpIfFalse)
        {
            // Convenience form: invalidates global data and compares 32 bits.
            CodeJump(regCond, stLabel, bJumpIfFalse, true /*Default: always invalidate global data*/, false /*Default: 32-bit comparison*/);
        }

        /// <summary>
        /// Tests regCond against zero and branches to stLabel depending on bJumpIfFalse.
        /// </summary>
        public void CodeJump(IRegister regCond, string stLabel, bool bJumpIfFalse, bool bInvalidateGlobalPointer, bool b64Bit)
        {
            if (bInvalidateGlobalPointer)
            {
                _globaldatainfo.Invalidate();
            }
            // Compare with immediate 0, shift flag off, width chosen by b64Bit.
            AppendInstruction(MakeCMPImmediate(regCond, 0, false, b64Bit));
            // Jump-if-false means the condition register is zero, so the branch uses EQ; otherwise
            // NE, taken when the register is nonzero.
            Operator opToBranch = Operator.EQ;
            if (bJumpIfFalse == false)
            {
                opToBranch = Operator.NE;
            }
            AppendInstruction(new BranchInstruction(opToBranch));
            // The label usage is recorded right after the branch is appended;
            // OptimizeJumpInstructions later resolves it when it is a BranchInstruction.
            _code.UseLabel(stLabel);
        }

        //Unconditional jump
        public void CodeJump(string stLabel)
        {
            // An unconditional jump always discards the tracked global-data state.
            _globaldatainfo.Invalidate();
            AppendInstruction((new BranchInstruction(Operator.Null)));
            _code.UseLabel(stLabel);
        }

        /// <summary>
        /// Returns false, emitting nothing, for string operands; the caller must then produce the
        /// comparison another way.
        /// </summary>
        public bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg1, IRegister reg2, string stLabel)
        {
            if (IsString(tcOperands))
            {
                return false;
            }
            _globaldatainfo.Invalidate();
            if (IsReal(tcOperands))
            {
                // Reals use a floating-point compare, 64-bit only for LReal.
                AppendInstruction(MakeFCMP(reg1, reg2, tcOperands == TypeClass.LReal));
            }
            else
            {
                AppendInstruction(MakeCMP(reg1, reg2, IsLType(tcOperands)));
            }
            // The branch receives the operator plus signedness and a real flag to pick its
            // condition.
            AppendInstruction(new BranchInstruction(op, IsSigned(tcOperands), IsReal(tcOperands)));
            _code.UseLabel(stLabel);
            return true;
        }

        /// <summary>
        /// Compare-and-branch against a constant; returns false with nothing emitted whenever the
        /// constant cannot be encoded.
        /// </summary>
        public bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg, long l, string stLabel)
        {
            if (IsString(tcOperands))
            {
                return false;
            }
            // For reals, only a comparison with zero is supported.
            if (IsReal(tcOperands))
            {
                //Can't code floats comparisons the same way as integer, as cmp only operate
                // on condition flags. So instead, either a cmp-with-zero, or we need to do a
                // sub/add to a free reg, followed by a cmp-with-zero.
                if (l != 0)
                {
                    return false;
                }
                AppendInstruction(MakeFCMPWithZero(reg, tcOperands == TypeClass.LReal));
            }
            else
            {
                // _unionJump is a shared scratch union used to split the long into two 32-bit
                // halves.
                _unionJump.m_long = l;

                // Values from 0 through 4095 fit the unshifted 12-bit compare immediate.
                if (l >= 0 && l <= 4095)
                {
                    AppendInstruction(MakeCMPImmediate(reg, (uint)l, false, IsLType(tcOperands)));
                }
                //Also support comparison with shifted-12 immediate
                else if (_unionJump.m_uint1 == 0 && FitsInShiftedUnsigned12(_unionJump.m_uint0))
                {
                    // The upper half must be zero and the lower half must fit the shifted form;
                    // the immediate passed is the value shifted right by 12. For example, 0x5000
                    // passes 0x5 with the shift flag set. Negative values fail because their upper
                    // half is nonzero.
                    AppendInstruction(MakeCMPImmediate(reg, _unionJump.m_uint0 >> 12, true, IsLType(tcOperands)));
                }
                else
                {
                    // Returns before invalidating global data or emitting anything.
                    return false;
                }
            }
            // Invalidation comes after the compare here, but before the branch is emitted.
            _globaldatainfo.Invalidate();
            AppendInstruction(new BranchInstruction(op, IsSigned(tcOperands), IsReal(tcOperands)));
            _code.UseLabel(stLabel);
            return true;
        }

        /// <summary>
        /// Public labels always invalidate global data, since the label may be reached from other
        /// jumps.
        /// </summary>
        public string DefineLabel(string stLabel)
        {
            return DefineLabel(stLabel, true);
        }

        /// <summary>
        /// Returns whatever name _code.DefineLabel gives back; callers inside this class pass false
        /// to keep the global-data state.
        /// </summary>
        private string DefineLabel(string stLabel, bool bInvalidateGlobalPointer)
        {
            if (bInvalidateGlobalPointer)
            {
                _globaldatainfo.Invalidate();
            }
            return _code.DefineLabel(stLabel);
        }
        #endregion Conditional jumps

        #region Function calls
        /// <summary>
        /// Plain call without exception information.
        /// </summary>
        public void CodeCall(IRegister regAddress, bool bExternal)
        {
            CodeCall(regAddress, bExternal, false);
        }

        /// <summary>
        /// For external calls, it saves the caller's volatile registers around the call and
        /// optionally pushes an exception-chain link; internal calls emit only the call
        /// instruction.
        /// </summary>
        public void CodeCall(IRegister regAddress, bool bExternal, bool bGenerateExceptionInfo)
        {
            // External callees get the stack pointer restored from R_PRM before registers are
            // pushed.
            if (bExternal)
            {
                //Restore sp from parameter pushing
                CodeMove(R_SP, R_PRM);

                //Calle doesn't have to save its caller's volatile registers, so we have to.
                _gpRegsToSave.Clear();
                _fpuRegsToSave.Clear();
                foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.General))
                {
                    // A register is saved only if it is currently in use and is not callee-saved.
                    if (reg.Usage > 0 && !IsCalleeSavedRegister(reg))
                    {
                        _gpRegsToSave.Add(reg);
                    }
                }
                foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.FPU))
                {
                    if (reg.Usage > 0 && !IsCalleeSavedRegister(reg))
                    {
                        _fpuRegsToSave.Add(reg);
                    }
                }
                // GP registers are pushed before FPU registers; the pops after the call reverse
                // this.
                CodePush(_gpRegsToSave.ToArray());
                CodePush(_fpuRegsToSave.ToArray());

                //The callee will build its own exception node. It needs to know where the last link is.
                if (bGenerateExceptionInfo)
                {
                    // Pushes R_FP and then a stack marker loaded through R_GP, so the callee can
                    // find the last link; R_GP is then set to 0 to mark the end of the list.
                    CodePush(new IRegister[] { R_FP });
                    //Use R_GP as inter-register
                    CodeLoadConstant((long)CodegeneratorConstants.STACKMARKER64, TypeClass.LWord, R_GP);
                    // R_GP is reused as a scratch register to hold the marker for this push.
                    CodePush(new IRegister[] { R_GP });
                    //Mark end of list
                    CodeLoadConstant(0, TypeClass.LWord, R_GP);
                }
            }
            // Base word of the register-indirect call; SetRn inserts the register that holds the
            // target address.
            uint v = 3594452992u;
            SetRn(ref v, regAddress);
            AppendInstruction(v);
            // Invalidation happens after the call instruction, for internal calls as well as
            // external ones.
            _globaldatainfo.Invalidate();
            //Beyond this point, it is ambiguous which state
            //the global data is in. This should be ok as long as
            //it is just used for external code, as none of our
            //external codes are aware of the global pointer.

            if (bExternal)
            {
                // Pops mirror the pushes in reverse order, so each pop takes the slot its push
                // created.
                if (bGenerateExceptionInfo)
                {
                    CodePop(new IRegister[] { R_GP });
                    CodePop(new IRegister[] { R_FP });
                }
                CodePop(_fpuRegsToSave.ToArray());
                CodePop(_gpRegsToSave.ToArray());
            }
        }
        #endregion Function calls

        #region Data Manipulation
        /// <summary>
        /// Moving a register onto itself emits nothing; GP-to-GP and FPU-to-FPU moves each use
        /// their own encoding, and mixed types fail the assert.
        /// </summary>
        public void CodeMove(IRegister regSource, IRegister regDest)
        {
            if (ReferenceEquals(regDest, regSource))
            {
                return;
            }

            //Both registers are general-purpose registers
            if (regSource.Type == RegisterType.General && regDest.Type == RegisterType.General)
            {
                //MOV cannot be used to access the special-purpose register SP (and some others)
                if (ReferenceEquals(regSource, R_SP) || ReferenceEquals(regDest, R_SP))
                {
                    // This separate encoding is used whenever SP is the source or the destination.
                    uint movToFromSP = 2432696320u;
                    SetRd(ref movToFromSP, regDest);
                    SetRn(ref movToFromSP, regSource);
                    AppendInstruction(movToFromSP);
                    return;
                }

                uint mov = 2852126720u;
                // Rn is fixed to 31 and the source goes into Rm, the same pattern CodeLoadConstant
                // uses with R_ZERO.
                SetRn(ref mov, 31);
                SetRm(ref mov, regSource);
                SetRd(ref mov, regDest);
                AppendInstruction(mov);
                return;
            }
            //Both registers are floating-point registers
            if (regSource.Type == RegisterType.FPU && regDest.Type == RegisterType.FPU)
            {
                // FPU-to-FPU move encoding, with Rd and Rn filled in below.
                uint movFPU = 509624320u;
                SetRd(ref movFPU, regDest);
                SetRn(ref movFPU, regSource);
                AppendInstruction(movFPU);
                return;
            }
            // Reached only when one register is General and the other FPU; use CodeMoveToFPU or
            // CodeMoveToGPR for those cases.
            Assert(false, "Incompatible register type");
        }

        //Move the raw bits of a general-purpose register into an FPU register
        private void CodeMoveToFPU(IRegister regSource, IRegister regDest, TypeClass tcFrom)
        {
            // The source is an integer register and the value type must not be REAL or LREAL; the
            // width follows IsLType of tcFrom.
            Assert(regSource.Type == RegisterType.General, "Invalid register type!");
            Assert(regDest.Type == RegisterType.FPU, "Invalid register type!");
            Assert(!IsReal(tcFrom), "Unexpected type REAL/LREAL!");
            bool b64Bit = IsLType(tcFrom);
            uint fmov = 505806848u;
            if (b64Bit)
            {
                // Both branches write bit 31 and the fields at bits 22, 19 and 16, so the result
                // does not depend on those bits in the base word. Bits 16 to 18 are 7 here and 6
                // in CodeMoveToGPR, which is the only difference between the two.
                SetBit(ref fmov, 31, true);
                SetBits(ref fmov, 22, 2, 1);
                SetBits(ref fmov, 19, 2, 0);
                SetBits(ref fmov, 16, 3, 7);
            }
            else
            {
                SetBit(ref fmov, 31, false);
                SetBits(ref fmov, 22, 2, 0);
                SetBits(ref fmov, 19, 2, 0);
                SetBits(ref fmov, 16, 3, 7);
            }
            SetRn(ref fmov, regSource);
            SetRd(ref fmov, regDest);
            AppendInstruction(fmov);
        }

        //Move the raw bits of an FPU register into a general-purpose register
        private void CodeMoveToGPR(IRegister regSource, IRegister regDest, TypeClass tcFrom)
        {
            Assert(regSource.Type == RegisterType.FPU, "Invalid register type!");
            Assert(regDest.Type == RegisterType.General, "Invalid register type!");
            // The inverse of CodeMoveToFPU: the source is an FPU register and the type must be
            // REAL or LREAL.
            Assert(IsReal(tcFrom), "REAL/LREAL type expected!");
            bool b64Bit = IsLType(tcFrom);
            uint fmov = 505806848u;
            if (b64Bit)
            {
                SetBit(ref fmov, 31, true);
                SetBits(ref fmov, 22, 2, 1);
                SetBits(ref fmov, 19, 2, 0);
                SetBits(ref fmov, 16, 3, 6);
            }
            else
            {
                SetBit(ref fmov, 31, false);
                SetBits(ref fmov, 22, 2, 0);
                SetBits(ref fmov, 19, 2, 0);
                SetBits(ref fmov, 16, 3, 6);
            }
            SetRn(ref fmov, regSource);
            SetRd(ref fmov, regDest);
            AppendInstruction(fmov);
        }

        /// <summary>
        /// Adds byCount as a DWord constant in place.
        /// </summary>
        public void CodeIncrement(IRegister Reg, byte byCount)
        {
            // Reg is passed by ref, but it is this method's own parameter, so a register
            // substitution made by CodeOperatorConst does not reach the caller.
            CodeOperatorConst(Operator.Inc, TypeClass.DWord, Reg, byCount, ref Reg, false);
        }

        public void CodeStringCopy(IRegister RegSrc, IRegister RegDest, uint uiSize, TypeClass tc)
        {
            // String and memory copies are delegated entirely to the front end.
            FrontEnd.CodeStringCopy(RegSrc, RegDest, uiSize, tc);
        }

        public void CodeMemcopy(IRegister RegSrc, IRegister RegDest, uint count)
        {
            FrontEnd.CodeMemcopy(RegSrc, RegDest, count);
        }
        #endregion
        #region Bit access

        /// <summary>
        /// Reports direct access for every type and access kind.
        /// </summary>
        public bool HasDirectAccess(TypeClass tc, Access access)
        {
            return true;
        }

        /// <summary>
        /// Always fails the assert; bit access on this back end goes through CodeMemoryBitAccess.
        /// </summary>
        public void CodeRegisterBitAccess(IRegister regSrc, IRegister regDest, Access access, int nBitNr)
        {
            //on this platforms all types are trated as integers which can be access with a register
            Assert(false, "Invalid bit access!");
            return;
        }

        /// <summary>
        /// Reads or writes bit nBitNr of a value of type tc. Writes use an exclusive
        /// load/insert/store loop that retries until the store succeeds.
        /// </summary>
        public void CodeMemoryBitAccess(IRegister regSrc, IRegister regDest, Access access, int nBitNr, TypeClass tc)
        {
            // bigreg selects 64-bit bitfield operations.
            bool bigreg = false;
            int nTypeSize = GetTypeSize(tc);
            // Checks that the bit number fits the type size: 32–63 needs an 8-byte type and sets
            // bigreg, 16–31 needs at least 4 bytes, 8–15 at least 2. For example, bit 40 of an
            // LWord sets bigreg.
            if (nBitNr > 63)
            {
                Assert(false, "Unexpected bit number!");
            }
            else if (nBitNr > 31)
            {
                Assert(nTypeSize == 8, "Unexpected type for bit access!");
                bigreg = true;
            }
            else if (nBitNr > 15)
            {
                Assert(nTypeSize >= 4, "Unexpected type for bit access!");
            }
            else if (nBitNr > 7)
            {
                Assert(nTypeSize >= 2, "Unexpected type for bit access!");
            }
            // When this compiler-version check passes, bigreg is recomputed from the type size
            // alone, overriding the bit-number choice; a 4-byte type then uses 32-bit operations.
            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 30))
            {
                bigreg = nTypeSize > 4;
            }

            switch (access)
            {
                case Access.GetValue:
                    // Loads the value first, then extracts a 1-bit field at nBitNr.
                    CodeLoad(tc, regDest, null, 0, regDest, 0);
                    AppendInstruction(MakeBitFieldExtract(regSrc, regDest, (uint)nBitNr, 1, bigreg));
                    break;
                case Access.SetValue:
                case Access.SetOnBit:
                case Access.ResetOnBit:
                    switch (access)
                    {
                        case Access.SetOnBit:
                        case Access.ResetOnBit:
                            {
                                // Two scratch registers: one holds the loaded value, and the other
                                // holds first the bit to write and then the store-exclusive
                                // status.
                                IRegister regLoad = AllocateGPRegister();
                                IRegister regBit = AllocateGPRegister();
                                string stJumpEnd = Adapter.MakeUniqueLabel("__SetResetLabel__");
                                // Jumps to the end when regSrc is zero, so set/reset happens only
                                // for a nonzero condition; false keeps global data valid here.
                                CodeJump(regSrc, stJumpEnd, true, false, false);
                                string stCondLabel = Adapter.MakeUniqueLabel("__BitaccessRetryLabel__");
                                // The retry label is defined with the public overload, so it
                                // invalidates global data.
                                DefineLabel(stCondLabel);
                                // This is an exclusive load/insert/store loop. The store writes a
                                // status into regBit, and a nonzero status retries from the
                                // label, so the bit update is atomic.
                                AppendInstruction(MakeLoadExclusiveRegister(tc, regDest, regLoad));
                                if (access == Access.SetOnBit)
                                {
                                    CodeLoadConstant(1, TypeClass.DWord, regBit);
                                }
                                else if (access == Access.ResetOnBit)
                                {
                                    CodeLoadConstant(0, TypeClass.DWord, regBit);
                                }
                                else
                                {
                                    Assert(false, "Invalid bit access");
                                }
                                // Inserts the constant 1 or 0 as a 1-bit field at nBitNr of the
                                // loaded value.
                                AppendInstruction(MakeBitFieldInsert(regBit, regLoad, (uint)nBitNr, 1, bigreg));
                                // regBit is overwritten by the store status, which is why the bit
                                // constant is reloaded on each retry iteration.
                                AppendInstruction(MakeStoreExclusiveRegister(tc, regBit, regDest, regLoad));
                                // A nonzero status jumps back to the retry label.
                                CodeJump(regBit, stCondLabel, false, false, false);
                                // Defined without invalidation, and placed after the loop so the
                                // skip jump lands past the update.
                                DefineLabel(stJumpEnd, false);
                                FreeRegister(regBit);
                                FreeRegister(regLoad);
                                break;
                            }
                        case Access.SetValue:
                            {
                                IRegister regLoad = AllocateGPRegister();
                                IRegister regStatus = AllocateGPRegister();
                                string stCondLabel = Adapter.MakeUniqueLabel("__bitaccessRetryLabel__");
                                DefineLabel(stCondLabel);
                                AppendInstruction(MakeLoadExclusiveRegister(tc, regDest, regLoad));
                                // SetValue inserts the low bit of regSrc directly, with no skip
                                // jump; regStatus gets the store result.
                                AppendInstruction(MakeBitFieldInsert(regSrc, regLoad, (uint)nBitNr, 1, bigreg));
                                AppendInstruction(MakeStoreExclusiveRegister(tc, regStatus, regDest, regLoad));
                                CodeJump(regStatus, stCondLabel, false, false, false);
                                FreeRegister(regStatus);
                                FreeRegister(regLoad);
                                break;
                            }
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        public void CodeMemoryBitAccess(IRegister RegSrc, IRegister RegDest, Access access, int nBitNr)
        {
        }

        #endregion Bit access
        #region Stack allocation

        /// <summary>
        /// Subtracts nSize from SP; zero or negative sizes emit nothing.
        /// </summary>
        public void CodeAllocateStack(int nSize)
        {
            if (nSize <= 0)
            {
                return;
            }
            // nSize must be a multiple of _nStackAlignment.
            Assert(nSize % _nStackAlignment == 0, "Invalid stack size: Stack must be 16 bytes aligned");
            if (nSize > 0xfff)
            {
                // Sizes above 0xfff are split into a 12-bit-shifted part and a remainder. For
                // example, 0x12340 gives c = 0x12, one instruction for 0x12000, and a second for
                // 0x340.
                uint c = (uint)nSize / 0x1000;
                uint v1 = MakeAddSubImmediate(false, true, R_SP, c, true, R_SP);
                AppendInstruction(v1);
                // A remainder of zero, as for 0x3000, skips the second instruction.
                nSize -= (int)(c * 0x1000);
            }
            if (nSize > 0)
            {
                uint v2 = MakeAddSubImmediate(false, true, R_SP, (uint)nSize, false, R_SP);
                AppendInstruction(v2);
            }
        }

        /// <summary>
        /// Mirror of CodeAllocateStack that adds nSize back to SP; the only difference is the first
        /// argument of MakeAddSubImmediate.
        /// </summary>
        public void CodeFreeStack(int nSize)
        {
            if (nSize <= 0)
            {
                return;
            }
            Assert(nSize % _nStackAlignment == 0, "Invalid stack size: Stack must be 16 bytes aligned");
            if (nSize > 0xfff)
            {
                uint c = (uint)nSize / 0x1000;
                uint v1 = MakeAddSubImmediate(true, true, R_SP, c, true, R_SP);
                AppendInstruction(v1);
                nSize -= (int)(c * 0x1000);
            }
            if (nSize > 0)
            {
                uint v2 = MakeAddSubImmediate(true, true, R_SP, (uint)nSize, false, R_SP);
                AppendInstruction(v2);
            }
        }
        #endregion
        #region Load constants
        /// <summary>
        /// Loads a scalar constant into regDest. l carries the raw bit pattern, which reals
        /// reinterpret through a union.
        /// </summary>
        public void CodeLoadConstant(long l, TypeClass tc, IRegister regDest)
        {
            Assert(IsScalar(tc), "Unknown constant type");
            // Real constants always go through the constant table as float or double literals.
            if (IsReal(tc))
            {
                Int64Union union = new Int64Union();
                union.m_long = l;
                CodeLoadFPUConstant(regDest, tc, union);
                return;
            }

            int typeSize = GetTypeSize(tc);
            // Zero is a single register move from R_ZERO, using the 64-bit form for types wider
            // than 4 bytes.
            if (l == 0)
            {
                //MOV dest, wzr
                uint mov = 704643072; //[0|x|0101010|00|0|00000|000000|11111|dddddddd]
                if (typeSize > 4)
                {
                    mov = 2852126720u; //[1|x|0101010|00|0|00000|000000|11111|dddddddd]
                }
                SetRn(ref mov, 31);
                SetRm(ref mov, R_ZERO);
                SetRd(ref mov, regDest);
                AppendInstruction(mov);
                return;
            }

            // Wider types use the 64-bit sequences; others truncate l to 32 bits first.
            if (typeSize > 4)
            {
                Int64Union converterUnion = Int64Union.Empty();
                converterUnion.m_long = l;
                CodeLoad64BitImmediate(converterUnion, regDest);
            }
            else
            {
                Int32Union converterUnion = Int32Union.Empty();
                converterUnion.m_int = (int)l;
                CodeLoad32BitImmediate(converterUnion, regDest);
            }
        }

        private void CodeLoadFPUConstant(IRegister regDest, TypeClass tc, Int64Union union)
        {
            Assert(IsReal(tc), "Type REAL/LREAL expected");
            ConstantTableEntry cte = null;

            uint loadRealPCRelative = 0;
            // Real stores the float view of the bits and LReal the double view; adding regDest.Num
            // puts the register number into the low bits of the base word.
            if (tc == TypeClass.Real)
            {
                //ldr St, <label>           [opc|011|Vldr|00|imm19|11111]
                loadRealPCRelative = 469762048u + regDest.Num;
                cte = _constantTable.Add(union.m_float);
            }
            else
            {
                //ldr Dt, <label>
                loadRealPCRelative = 1543503872u + regDest.Num;
                cte = _constantTable.Add(union.m_double);
            }
            // The imm19 offset stays zero until AddAndResolveConstantTable patches it.
            AppendInstruction((new LoadPCRelativeInstruction(loadRealPCRelative, cte)));
        }

        private void CodeLoadAddressConstant(IRegister regDest, ulong ulAddress, int iArea)
        {
            // The area index must be non-negative; the address and its area are stored together as
            // one table entry.
            Assert(iArea >= 0, "Invalid area!");

            ConstantTableEntry cte = _constantTable.AddAddress(ulAddress, iArea);
            CodeLoadPCRelative(regDest, cte);
        }

        private void CodeLoadPCRelativeConstant(IRegister regDest, ulong ul)
        {
            ConstantTableEntry cte = _constantTable.Add(ul);
            CodeLoadPCRelative(regDest, cte);
        }

        /// <summary>
        /// Shared by the address and 64-bit literal paths; the offset is resolved later, like the
        /// FPU loads.
        /// </summary>
        private void CodeLoadPCRelative(IRegister regDest, ConstantTableEntry cte)
        {
            //Load pc-relative: LDR Xt, <PC-relative-address> [01011000|imm19|Rt]
            AppendInstruction(new LoadPCRelativeInstruction(0x58000000u + regDest.Num, cte));
        }

        /// <summary>
        /// Picks the shortest encoding: one MOVZ if only one 16-bit half-word is nonzero, one MOVN
        /// if all half-words but one are 0xFFFF, otherwise a literal from the constant table.
        /// </summary>
        private void CodeLoad64BitImmediate(Int64Union union, IRegister regDest)
        {
            // Each mask test clears one half-word position, checking positions 0, 1, 2 and 3 in
            // turn. For example, 0x0000123400000000 passes the third test and becomes MOVZ 0x1234
            // at shift index 2.
            if ((union.m_ulong & 0xffffffffffff0000) == 0)
            {
                //mov ::= movz Xd, #u1
                AppendInstruction(MakeMOVImmediate(MOV.Zero, regDest, union.m_ushort0, 0, true));
                return;
            }
            if ((union.m_ulong & 0xffffffff0000ffff) == 0)
            {
                //mov Xd, #u2, LSL #16  ::= movz Xd, #u2, LSL #16
                AppendInstruction(MakeMOVImmediate(MOV.Zero, regDest, union.m_ushort1, 1, true));
                return;
            }
            if ((union.m_ulong & 0xffff0000ffffffff) == 0)
            {
                //mov Xd, #u3, LSL #32 ::= movz Xd, #u3, LSL #32
                AppendInstruction(MakeMOVImmediate(MOV.Zero, regDest, union.m_ushort2, 2, true));
                return;
            }
            if ((union.m_ulong & 0xffffffffffff) == 0)
            {
                //mov Xd, #u4, LSL #48 ::= movz Xd, #u4, LSL #48
                AppendInstruction(MakeMOVImmediate(MOV.Zero, regDest, union.m_ushort3, 3, true));
                return;
            }
            // The all-ones tests come after the zero tests. For example, -2 is 0xFFFFFFFFFFFFFFFE;
            // inverting half-word 0 gives 1, and MOVN writes the complement of 1 back.
            if ((union.m_ulong & 0xffffffffffff0000) == 0xffffffffffff0000)
            {
                //mov Xd, #~u1 ::= movn Xd, #u1
                AppendInstruction(MakeMOVImmediate(MOV.Negate, regDest, (ushort)~union.m_ushort0, 0, true));
                return;
            }
            if ((union.m_ulong & 0xffffffff0000ffff) == 0xffffffff0000ffff)
            {
                //mov Xd, #~u2, LSL #16 ::= movn Xd, #u2, LSL #16
                AppendInstruction(MakeMOVImmediate(MOV.Negate, regDest, (ushort)~union.m_ushort1, 1, true));
                return;
            }
            if ((union.m_ulong & 0xffff0000ffffffff) == 0xffff0000ffffffff)
            {
                //mov Xd, #~u3, LSL #32 ::= movn Xd, #u3, LSL #32
                AppendInstruction(MakeMOVImmediate(MOV.Negate, regDest, (ushort)~union.m_ushort2, 2, true));
                return;
            }
            if ((union.m_ulong & 0xffffffffffff) == 0xffffffffffff)
            {
                //mov Xd, #~u4, LSL #48 ::= movn Xd, #u4, LSL #48
                AppendInstruction(MakeMOVImmediate(MOV.Negate, regDest, (ushort)~union.m_ushort3, 3, true));
                return;
            }

            // Values needing two or more half-words take a single literal load rather than a
            // MOVZ/MOVK chain.
            CodeLoadPCRelativeConstant(regDest, union.m_ulong);
        }

        /// <summary>
        /// 32-bit variant: one MOVZ or MOVN when either half is 0 or 0xFFFF, otherwise MOVZ for the
        /// low half and a keep move for the high half.
        /// </summary>
        private void CodeLoad32BitImmediate(Int32Union union, IRegister RegDest)
        {
            if (union.m_ushort1 == 0)
            {
                AppendInstruction(MakeMOVImmediate(MOV.Zero, RegDest, union.m_ushort0, 0, false));
                return;
            }
            if (union.m_ushort0 == 0)
            {
                AppendInstruction(MakeMOVImmediate(MOV.Zero, RegDest, union.m_ushort1, 1, false));
                return;
            }
            // The whole value is inverted through the union, so the low half then holds the MOVN
            // operand. For example, 0xFFFF1234 becomes 0x0000EDCB, and MOVN 0xEDCB rebuilds
            // 0xFFFF1234.
            if (union.m_ushort1 == 0xffff)
            {
                union.m_uint = ~union.m_uint;
                AppendInstruction(MakeMOVImmediate(MOV.Negate, RegDest, union.m_ushort0, 0, false));
                return;
            }
            if (union.m_ushort0 == 0xffff)
            {
                union.m_uint = ~union.m_uint;
                AppendInstruction(MakeMOVImmediate(MOV.Negate, RegDest, union.m_ushort1, 1, false));
                return;
            }
            // General case: for example, 0x12345678 becomes MOVZ 0x5678, then a keep move of
            // 0x1234 into half-word 1.
            AppendInstruction(MakeMOVImmediate(MOV.Zero, RegDest, union.m_ushort0, 0, false));
            AppendInstruction(MakeMOVImmediate(MOV.Keep, RegDest, union.m_ushort1, 1, false));
        }

        //stub
        public void CodeLoadConstant(string st, TypeClass tc, IRegister regDest)
        {
            Assert(false, "not implemented!");
        }

        /// <summary>
        /// Embeds the string inline in the code and obtains its address from the link register of a
        /// branch-and-link that jumps over it.
        /// </summary>
        public void CodeLoadStringByteArray(string st, byte[] bytes, TypeClass tc, IRegister regDest)
        {
            // The link register is preserved in a temporary and restored afterwards, because the
            // BL overwrites it.
            IRegister linkRegTemp = AllocateGPRegister();
            //Save link register:
            CodeMove(R_LR, linkRegTemp);

            //Load the lr with its address, and jump over the inline string
            StringConstantEntry sce = new StringConstantEntry(st, bytes);
            // The inline entry must be word-sized for the branch offset to land on an instruction.
            Assert(sce.CodeSize % 4 == 0, "Invalid string length!");
            //BL [100101|imm26]
            uint branchWithLink = 2483027968u;
            //Round up to word, divide by word size to get #words.
            branchWithLink += (sce.CodeSize + 4) >> 2;
            // The offset is (CodeSize + 4) / 4 words. For a 12-byte string with the BL at 0, the
            // string fills 4 to 15 and the branch lands at 16, leaving LR pointing at the string
            // start 4.
            AppendInstruction(branchWithLink);

            //Append string & padding
            _code.AppendEntry(sce);

            //Copy linkregister to destaddress
            CodeMove(R_LR, regDest);
            //Restore link register
            CodeMove(linkRegTemp, R_LR);

            // The temporary is released only after LR has been restored from it.
            FreeRegister(linkRegTemp);
        }

        /// <summary>
        /// Inline strings are placed at 4-byte granularity, matching the word-size check in
        /// CodeLoadStringByteArray.
        /// </summary>
        public int StringConstantAlignment { get { return 4; } }
        #endregion

        /// <summary>
        /// If possible, scale the index register with a left shift, otherwise, return that scaling is still required.
        /// </summary>
        /// <returns>True if no scaling is required.</returns>
        private bool CodeScaleIndexRegister(TypeClass tcToLoad, IRegister regIndex, int nScale)
        {
            // Scales of 0 or 1 return false without emitting anything.
            if (nScale <= 1)
            {
                return false;
            }
            int typeSize = GetTypeSize(tcToLoad);
            Assert(CheckTypeSize(typeSize), "Invalid type size");
            // When the scale equals the element size, it returns true and emits nothing.
            if (typeSize == nScale)
            {
                return true;
            }
            // Otherwise it shifts left by log2 of the scale; for example, scale 4 on a 1-byte type
            // emits a shift by 2.
            int shift = 0;
            switch (nScale)
            {
                case 2:
                    shift = 1;
                    break;
                case 4:
                    shift = 2;
                    break;
                case 8:
                    shift = 3;
                    break;
                default:
                    // For an unsupported scale, shift stays 0 after the assert, and the shift
                    // instruction is still emitted.
                    Assert(false, "Unknown scale");
                    break;
            }
            //LSL regIndex, regIndex, #2
            AppendInstruction(MakeShiftImmediate(regIndex, regIndex, shift, true, true, false));
            // Returns false after emitting the shift, just as it does for scales of 1 or below.
            return false;
        }
    }
}
