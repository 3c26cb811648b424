/*
 * Emits 32-bit ARM64 instruction words for vector arithmetic, component moves, loads and stores,
 * integer and floating-point data processing, bit fields, shifts and register-pair pushes. The
 * public Code* methods append instructions directly through AppendInstruction. They walk a vector
 * spread over several registers by following each register's PartnerReg link until it is null. The
 * private Make* helpers only return a word. Each one picks a base constant by operator, type size,
 * signedness or register kind, then ORs in register numbers and immediate fields with SetBit,
 * SetBits and the SetRd/SetRn/SetRm/SetRt family. A few encodings also depend on compiler-version
 * checks.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CodeARM64
{
    public unsafe partial class CodeARM64 :
        IRiscBackEnd12,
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
        /// <summary>
        /// Applies a binary operator between one scalar register and every register of a vector
        /// chain, writing into a matching destination chain. VecMul uses a by-element multiply per
        /// register, with a scalar multiply for a leftover single component. Every other operator
        /// first copies the scalar into all lanes of a temporary register, then emits one vector
        /// operation per register through MakeOperatorVec. flipOrder decides whether the vector
        /// register or the scalar copy is the first operand.
        /// </summary>
        public void CodeOperatorScalarVec(
              Operator op,
              TypeClass basetc,
              int dimension,
              IRegister scalarReg,
              IRegister vecReg,
              bool flipOrder,
              ref IRegister regDest)
        {
            // regDest is passed by ref, so when it is null the caller receives the newly allocated
            // tuple. The tuple has as many vector registers as the source chain, so both chains
            // advance in lockstep.
            if (null == regDest)
                regDest = AllocateRegisterTuple(RegisterType.Vector, GetRegCount(vecReg));

            if (op == Operator.VecMul) // Special instruction
            {
                IRegister rVecSrc = vecReg;
                IRegister rVecDest = regDest;
                // nStep is the number of components one register holds in this path: 4 for Real
                // and 2 for the other base type. It is subtracted from dimension after each
                // register.
                int nStep = basetc == TypeClass.Real ? 4 : 2;
                while (rVecSrc != null)
                {
                    // Once only one component remains, the last register gets a scalar PMul
                    // instead. For example, Real with dimension 5 emits one vector instruction
                    // (dimension becomes 1), then a CodeFPUOperator call, and the loop stops.
                    // LReal with dimension 3 does the same after one instruction.
                    if (1 == dimension)
                    {
                        CodeFPUOperator(Operator.PMul, basetc, scalarReg, rVecSrc, rVecDest);
                        break;
                    }
                    uint dwInst = 0x0F809000; // 0000 1111 1000 0000 1001 0000 0000 0000
                    SetBit(ref dwInst, 22, basetc == TypeClass.LReal);
                    // Bit 22 follows LReal, bit 30 is always set, and bits 21 and 11 are forced to
                    // zero whatever the base constant holds. The scalar goes in the Rm field, the
                    // source vector in Rn and the destination in Rd.
                    SetBit(ref dwInst, 30, true);
                    SetBit(ref dwInst, 21, false);
                    SetBit(ref dwInst, 11, false);
                    SetRm(ref dwInst, scalarReg);
                    SetRn(ref dwInst, rVecSrc);
                    SetRd(ref dwInst, rVecDest);
                    AppendInstruction(dwInst);
                    // Both chains move to their next register together. The loop ends when the
                    // source chain runs out, even if dimension has not reached zero, for example
                    // Real dimension 4 after one step.
                    rVecSrc = rVecSrc.PartnerReg;
                    rVecDest = rVecDest.PartnerReg;
                    dimension -= nStep;
                }
            }
            else
            {
                // The temporary register holds the scalar replicated across the whole register, so
                // each vector operation below can read it as a full-width operand. It is freed
                // after the loop.
                IRegister scalarRegCopy = AllocateFPURegister();
                uint dwInst = 0x4E000400; // 0100 1110 0000 0000 0000 0100 0000 0000
                // The field at bit 16 receives 1 << nStep. That is 1 << 2 = 4 for Real and 1 << 3
                // = 8 otherwise, and it selects how the scalar element is replicated.
                int nStep = basetc == TypeClass.Real ? 2 : 3;
                SetBits(ref dwInst, 16, 5, (uint)(1 << nStep));
                SetRn(ref dwInst, scalarReg);
                SetRd(ref dwInst, scalarRegCopy);
                // Copy scalar to fill the whole register
                AppendInstruction(dwInst);
                nStep = basetc == TypeClass.Real ? 4 : 2;
                // Rounds dimension up to a whole number of registers so that MakeOperatorVec
                // covers every lane. Real 3 becomes 4, Real 5 becomes 8, and LReal 3 becomes 4.
                dimension = ((dimension + nStep - 1) / nStep) * nStep; // Align to step size, make sure we overwrite the full vector
                IRegister rVecSrc = vecReg;
                IRegister rVecDest = regDest;
                while (rVecSrc != null)
                {
                    // dimension is passed by ref, so MakeOperatorVec can update it for the
                    // following registers of the chain.
                    if (flipOrder)
                        dwInst = MakeOperatorVec(op, basetc, rVecSrc, scalarRegCopy, rVecDest, ref dimension);
                    else
                        dwInst = MakeOperatorVec(op, basetc, scalarRegCopy, rVecSrc, rVecDest, ref dimension);
                    AppendInstruction(dwInst);
                    rVecSrc = rVecSrc.PartnerReg;
                    rVecDest = rVecDest.PartnerReg;
                }
                // The scalar copy is released only after every vector instruction that reads it
                // has been appended.
                FreeRegister(scalarRegCopy);
            }
        }
        /// <summary>
        /// Copies one component of a vector chain into one component of another chain. Component
        /// ids are global across the chain and are first turned into a register plus an index
        /// inside that register, then packed into the imm5 and imm4 fields of a single instruction.
        /// </summary>
        public void CodeSetComponent(
              TypeClass basetc,
              IRegister regDest,
              int idDest,
              IRegister regSrc,
              int idSrc)
        {
            // Map component id to idx in register
            int nElements = VectorRegisterElements(basetc);
            // Each pass moves one register along the chain. For example, with 4 elements per
            // register, idDest 5 selects the second register at index 1. An id beyond the chain
            // would follow a null PartnerReg.
            while (idDest >= nElements)
            {
                idDest -= nElements;
                regDest = regDest.PartnerReg;
            }
            while (idSrc >= nElements)
            {
                idSrc -= nElements;
                regSrc = regSrc.PartnerReg;
            }
            uint dwInst = 0x6E000400; // 0110 1110 0000 0000 0000 0100 0000 0000
            uint imm5, imm4;
            // For Real, the destination index goes into imm5 above a low marker bit 4, and the
            // source index goes into imm4 shifted by 2. For idDest 1 and idSrc 3 this gives imm5 =
            // 4 | 8 = 12 and imm4 = 12.
            if (basetc == TypeClass.Real)
            {
                imm5 = (uint)(4 | (idDest << 3));
                imm4 = (uint)(idSrc << 2);
            }
            else
            {
                // For the other base type, the marker is 8 and the indices shift by one more bit.
                // idDest 1 gives imm5 = 8 | 16 = 24, and idSrc 1 gives imm4 = 8.
                imm5 = (uint)(8 | (idDest << 4));
                imm4 = (uint)(idSrc << 3);
            }
            // imm5 occupies the 5-bit field at bit 16 and imm4 the 4-bit field at bit 11. The
            // resolved registers, not the chain heads, go into Rn and Rd.
            SetBits(ref dwInst, 16, 5, imm5);
            SetBits(ref dwInst, 11, 4, imm4);
            SetRn(ref dwInst, regSrc);
            SetRd(ref dwInst, regDest);
            AppendInstruction(dwInst);
        }
        /// <summary>
        /// Clears every register of the destination chain by appending the same fixed instruction
        /// once per register, with only Rd changing. An empty chain (null regDest) emits nothing.
        /// </summary>
        public void CodeSetZeroVec(
          TypeClass basetc,
          IRegister regDest)
        {
            IRegister rDest = regDest;
            while (rDest != null)
            {
                uint dwInst = 0x4F00E400; // 0100 1111 0000 0000 1110 0100 0000 0000
                SetRd(ref dwInst, rDest);
                AppendInstruction(dwInst);
                rDest = rDest.PartnerReg;
            }
        }

        /// <summary>
        /// Builds a store-exclusive word. regStatus goes in the Rs field, regSrc in Rt and regBase
        /// in Rn. Base and source must be integer registers.
        /// </summary>
        private uint MakeStoreExclusiveRegister(TypeClass tc, IRegister regStatus, IRegister regBase, IRegister regSrc)
        {
            Assert(regBase.Type == RegisterType.Int && regSrc.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0;
            // The four constants differ only in bits 30 and 31, which count 0 to 3 as the access
            // size goes 1, 2, 4 and 8 bytes. A type size of 0 shares the single-byte form. Any
            // other size asserts and leaves the base word at 0.
            switch (GetTypeSize(tc))
            {
                case 0:
                case 1:
                    dwInst = 0x08007C00; // 0000 1000 0000 0000 0111 1100 0000 0000
                    break;
                case 2:
                    dwInst = 0x48007C00;
                    break;
                case 4:
                    dwInst = 0x88007C00;
                    break;
                case 8:
                    dwInst = 0xC8007C00;
                    break;
                default:
                    Assert(false, "Invalid type size!");
                    break;
            }
            SetRn(ref dwInst, regBase);
            SetRt(ref dwInst, regSrc);
            SetRs(ref dwInst, regStatus);
            return dwInst;
        }

        /// <summary>
        /// Builds the load-exclusive word that pairs with MakeStoreExclusiveRegister. It uses the
        /// same size-to-bits 30/31 mapping, and the loaded register goes in Rt with the address in
        /// Rn.
        /// </summary>
        private uint MakeLoadExclusiveRegister(TypeClass tc, IRegister regBase, IRegister regDest)
        {
            Assert(regBase.Type == RegisterType.Int && regDest.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0;
            switch (GetTypeSize(tc))
            {
                case 0:
                case 1:
                    dwInst = 0x085F7C00; // 0000 1000 0101 1111 0111 1100 0000 0000
                    break;
                case 2:
                    dwInst = 0x485F7C00;
                    break;
                case 4:
                    dwInst = 0x885F7C00;
                    break;
                case 8:
                    dwInst = 0xC85F7C00;
                    break;
                default:
                    Assert(false, "Invalid type size!");
                    break;
            }
            SetRn(ref dwInst, regBase);
            SetRt(ref dwInst, regDest);
            return dwInst;
        }

        /// <summary>
        /// Builds a load whose address is a base register plus an index register. Integer
        /// destinations pick the constant from type size and, for 1- and 2-byte types, from
        /// signedness. Floating-point destinations pick it from Real versus the other real type.
        /// </summary>
        private uint MakeLDRRegister(TypeClass tc, IRegister regBase, IRegister regIndex, bool bScale, IRegister regDest)
        {
            Assert(regBase.Type == RegisterType.Int && regIndex.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0;
            if (RegisterType.Int == regDest.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                int nSize = GetTypeSize(tc);
                bool bSigned = IsSigned(tc);
                switch (nSize)
                {
                    case 0:
                    case 1:
                        // Only byte and halfword loads have separate signed constants. The 4- and
                        // 8-byte forms load the full register width, so sign does not change the
                        // word.
                        if (bSigned)
                            dwInst = 0x38E00800; // 0011 1000 1110 0000 0000 1000 0000 0000
                        else
                            dwInst = 0x38600800; // 0011 1000 0110 0000 0000 1000 0000 0000
                        break;
                    case 2:
                        if (bSigned)
                            dwInst = 0x78E00800;
                        else
                            dwInst = 0x78600800;
                        break;
                    case 4:
                        dwInst = 0xB8600800;
                        break;
                    case 8:
                        dwInst = 0xF8600800;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                // A non-integer destination requires a real type. Every type other than Real takes
                // the 8-byte floating-point constant.
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                    dwInst = 0xBC600800;
                else
                    dwInst = 0xFC600800;
            }
            // Bit 12 is set when bScale is true, so the index is scaled by the access size. The
            // 3-bit field at bit 13 is fixed to 6 here and in MakeSTRRegister.
            SetBit(ref dwInst, 12, bScale);
            SetBits(ref dwInst, 13, 3, 6);
            SetRt(ref dwInst, regDest);
            SetRn(ref dwInst, regBase);
            SetRm(ref dwInst, regIndex);
            return dwInst;
        }
        /// <summary>
        /// Store counterpart of MakeLDRRegister with the same register and field layout. Stores
        /// need no signed variants, so only type size and register kind choose the constant.
        /// </summary>
        private uint MakeSTRRegister(TypeClass tc, IRegister regBase, IRegister regIndex, bool bScale, IRegister regSource)
        {
            Assert(regBase.Type == RegisterType.Int && regIndex.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0;
            if (RegisterType.Int == regSource.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                switch (GetTypeSize(tc))
                {
                    case 0:
                    case 1:
                        dwInst = 0x38200800; // 0011 1000 0010 0000 0000 1000 0000 0000
                        break;
                    case 2:
                        dwInst = 0x78200800;
                        break;
                    case 4:
                        dwInst = 0xB8200800;
                        break;
                    case 8:
                        dwInst = 0xF8200800;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                    dwInst = 0xBC200800;
                else
                    dwInst = 0xFC200800;
            }
            SetBit(ref dwInst, 12, bScale);
            SetBits(ref dwInst, 13, 3, 6);
            SetRt(ref dwInst, regSource);
            SetRn(ref dwInst, regBase);
            SetRm(ref dwInst, regIndex);
            return dwInst;
        }

        /// <summary>
        /// Builds a load from base plus a signed byte offset that is not scaled by the access size.
        /// FitsInUnscaledOffset must accept the offset. The constant is chosen the same way as in
        /// MakeLDRRegister.
        /// </summary>
        private uint MakeLDRRegisterUnscaledImmediate(TypeClass tc, IRegister regBase, int nOffset, IRegister regDest)
        {
            Assert(regBase.Type == RegisterType.Int, "Invalid register type!");
            Assert(FitsInUnscaledOffset(nOffset), "Improper load/store immediate offset");
            uint dwInst = 0;
            if (RegisterType.Int == regDest.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                int nSize = GetTypeSize(tc);
                bool bSigned = IsSigned(tc);
                switch (nSize)
                {
                    case 0:
                    case 1:
                        if (bSigned)
                            dwInst = 0x38C00000; // 0011 1000 1100 0000 0000 0000 0000 0000
                        else
                            dwInst = 0x38400000; // 0011 1000 0100 0000 0000 0000 0000 0000
                        break;
                    case 2:
                        if (bSigned)
                            dwInst = 0x78C00000;
                        else
                            dwInst = 0x78400000;
                        break;
                    case 4:
                        dwInst = 0xB8400000;
                        break;
                    case 8:
                        dwInst = 0xF8400000;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                    dwInst = 0xBC400000;
                else
                    dwInst = 0xFC400000;
            }
            // The offset is written into the 9-bit field at bit 12 as a byte count, without any
            // division by the type size.
            SetBits(ref dwInst, 12, 9, (uint)nOffset);
            SetRt(ref dwInst, regDest);
            SetRn(ref dwInst, regBase);
            return dwInst;
        }
        /// <summary>
        /// Store counterpart of MakeLDRRegisterUnscaledImmediate, writing nOffset into the same
        /// 9-bit field at bit 12.
        /// </summary>
        private uint MakeSTRRegisterUnscaledImmediate(TypeClass tc, IRegister regBase, int nOffset, IRegister regSource)
        {
            Assert(regBase.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0;
            if (RegisterType.Int == regSource.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                switch (GetTypeSize(tc))
                {
                    case 0:
                    case 1:
                        dwInst = 0x38000000; // 0011 1000 0000 0000 0000 0000 0000 0000
                        break;
                    case 2:
                        dwInst = 0x78000000;
                        break;
                    case 4:
                        dwInst = 0xB8000000;
                        break;
                    case 8:
                        dwInst = 0xF8000000;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                    dwInst = 0xBC000000;
                else
                    dwInst = 0xFC000000;
            }
            SetBits(ref dwInst, 12, 9, (uint)nOffset);
            SetRt(ref dwInst, regSource);
            SetRn(ref dwInst, regBase);
            return dwInst;
        }

        /// <summary>
        /// Builds a load from base plus a non-negative offset that is stored divided by the access
        /// size. The byte offset must be a multiple of that size, and FitsInUnsignedScaledOffset
        /// must accept it for the type.
        /// </summary>
        private uint MakeLDRRegisterUnsignedImmediate(TypeClass tc, IRegister regBase, uint uiByteOffset, IRegister regDest)
        {
            Assert(regBase.Type == RegisterType.Int, "Invalid register type!");
            Assert(FitsInUnsignedScaledOffset(tc, uiByteOffset), "Improper load/store immediate offset");
            uint dwInst = 0;
            // uint.MaxValue marks that no size case was matched. It is overwritten in every valid
            // branch.
            uint uiScaledOffset = uint.MaxValue;
            if (RegisterType.Int == regDest.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                int nSize = GetTypeSize(tc);
                bool bSigned = IsSigned(tc);
                switch (nSize)
                {
                    case 0:
                    case 1:
                        if (bSigned)
                            dwInst = 0x39E00000; // 0011 1001 1110 0000 0000 0000 0000 0000
                        else
                            dwInst = 0x39400000; // 0011 1001 0100 0000 0000 0000 0000 0000
                        // Byte accesses use the offset unchanged. Larger sizes shift it right by
                        // log2 of the size. For example, an 8-byte load at byte offset 24 stores
                        // 24 >> 3 = 3.
                        uiScaledOffset = uiByteOffset;
                        break;
                    case 2:
                        if (bSigned)
                            dwInst = 0x79C00000;
                        else
                            dwInst = 0x79400000;
                        Assert(0 == uiByteOffset % 2, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 1;
                        break;
                    case 4:
                        dwInst = 0xB97F0000;
                        Assert(0 == uiByteOffset % 4, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 2;
                        break;
                    case 8:
                        dwInst = 0xF9400000;
                        Assert(0 == uiByteOffset % 8, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 3;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                {
                    dwInst = 0xBD400000;
                    Assert(0 == uiByteOffset % 4, "Invalid scaled offset!");
                    uiScaledOffset = uiByteOffset >> 2;
                }
                else
                {
                    dwInst = 0xFD400000;
                    Assert(0 == uiByteOffset % 8, "Invalid scaled offset!");
                    uiScaledOffset = uiByteOffset >> 3;
                }
            }
            // The scaled offset fills the 12-bit field at bit 10.
            SetBits(ref dwInst, 10, 12, uiScaledOffset);
            SetRt(ref dwInst, regDest);
            SetRn(ref dwInst, regBase);
            return dwInst;
        }
        /// <summary>
        /// Store counterpart of MakeLDRRegisterUnsignedImmediate. It uses the same alignment
        /// asserts and the same shift of the byte offset into the 12-bit field at bit 10.
        /// </summary>
        private uint MakeSTRRegisterUnsignedImmediate(TypeClass tc, IRegister regBase, uint uiByteOffset, IRegister regSource)
        {
            Assert(regBase.Type == RegisterType.Int, "Invalid register type!");

            uint dwInst = 0;
            uint uiScaledOffset = uint.MaxValue;
            if (RegisterType.Int == regSource.Type)
            {
                Assert(!IsReal(tc), "Invalid register type!");
                switch (GetTypeSize(tc))
                {
                    case 0:
                    case 1:
                        dwInst = 0x39000000; // 0011 1001 0000 0000 0000 0000 0000 0000
                        uiScaledOffset = uiByteOffset;
                        break;
                    case 2:
                        dwInst = 0x79000000;
                        Assert(0 == uiByteOffset % 2, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 1;
                        break;
                    case 4:
                        dwInst = 0xB9000000;
                        Assert(0 == uiByteOffset % 4, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 2;
                        break;
                    case 8:
                        dwInst = 0xF9000000;
                        Assert(0 == uiByteOffset % 8, "Invalid scaled offset!");
                        uiScaledOffset = uiByteOffset >> 3;
                        break;
                    default:
                        Assert(false, "Invalid type size!");
                        break;
                }
            }
            else
            {
                Assert(IsReal(tc), "Invalid register type!");
                if (TypeClass.Real == tc)
                {
                    dwInst = 0xBD000000;
                    Assert(0 == uiByteOffset % 4, "Invalid scaled offset!");
                    uiScaledOffset = uiByteOffset >> 2;
                }
                else
                {
                    dwInst = 0xFD000000;
                    Assert(0 == uiByteOffset % 8, "Invalid scaled offset!");
                    uiScaledOffset = uiByteOffset >> 3;
                }
            }
            SetBits(ref dwInst, 10, 12, uiScaledOffset);
            SetRt(ref dwInst, regSource);
            SetRn(ref dwInst, regBase);
            return dwInst;
        }
        /// <summary>
        /// Builds an add in which the third operand is a 32-bit register extended before the add.
        /// The fixed value 6 in the 3-bit field at bit 13 selects the extension, the same value
        /// used by the register-offset loads and stores.
        /// </summary>
        private uint MakeADDExtendedRegister32Bit(IRegister regDest, IRegister regOp1, IRegister regOp2_32Bit)
        {
            Assert(regDest.Type == RegisterType.Int && regOp1.Type == RegisterType.Int && regOp2_32Bit.Type == RegisterType.Int, "Invalid register type!");
            uint dwInst = 0x8B200000; // 1000 1011 0010 0000 0000 0000 0000 0000
            SetBits(ref dwInst, 13, 3, 6);
            SetRd(ref dwInst, regDest);
            SetRn(ref dwInst, regOp1);
            SetRm(ref dwInst, regOp2_32Bit);
            return dwInst;
        }
        /// <summary>
        /// Builds an add or subtract with a 12-bit unsigned immediate. bAdd picks the constant, bit
        /// 31 is set for 64-bit, and bit 22 set by bShift12 shifts the immediate left by 12. For
        /// example, an immediate of 1 with bShift12 adds 4096.
        /// </summary>
        private uint MakeAddSubImmediate(bool bAdd, bool b64Bit, IRegister regSource, uint uiImm12, bool bShift12, IRegister regDest)
        {
            uint dwInst = 0;
            if (bAdd)
                dwInst = 0x11000000;
            else
                dwInst = 0x51000000;
            if (b64Bit)
                SetBit(ref dwInst, 31, true);
            Assert(FitsInUnsigned12(uiImm12), "ADD/SUB (immediate): Invalid imm12");
            SetRd(ref dwInst, regDest);
            SetRn(ref dwInst, regSource);
            SetImm12U(ref dwInst, uiImm12);
            SetBit(ref dwInst, 22, bShift12);
            return dwInst;
        }

        /// <summary>
        /// Builds a logical operation (And, Or or Xor, plain or P-prefixed) with an immediate
        /// operand, leaving every immediate field at zero. Bit 31 marks 64-bit operation.
        /// </summary>
        private uint MakeLogicalImmediateWithOne(Operator op, IRegister reg1, IRegister regDest, bool b64Bit)
        {
            uint dwInst;
            switch (op)
            {
                case Operator.And:
                case Operator.PAnd:
                    dwInst = 0x12000000; // 0001 0010 0000 0000 0000 0000 0000 0000
                    break;
                case Operator.Or:
                case Operator.POr:
                    dwInst = 0x32000000; // 0011 0010 0000 0000 0000 0000 0000 0000
                    break;
                case Operator.Xor:
                case Operator.PXor:
                    dwInst = 0x52000000; // 0101 0010 0000 0000 0000 0000 0000 0000
                    break;
                default:
                    Assert(false, "Invalid LogicalImmediate operator!");
                    dwInst = 0;
                    break;
            }
            // Bit 22 is set together with bit 31 only when the compiler version manager reports at
            // least the version in the call. Otherwise 64-bit words keep bit 22 clear.
            SetBit(ref dwInst, 31, b64Bit);
            // Needed since compiler version 3.5.14.1
            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 1))
                SetBit(ref dwInst, 22, b64Bit); // N
            
            SetRn(ref dwInst, reg1);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }
        /// <summary>
        /// Delegates to the shifted-register form with R_ZERO as second operand and no shift, so
        /// the result combines reg1 with zero.
        /// </summary>
        private uint MakeLogicalImmediateWithZero(Operator op, IRegister reg1, IRegister regDest, bool b64Bit)
        {
            return MakeLogicalShiftedRegister(op, reg1, R_ZERO, regDest, b64Bit, 0);
        }
        /// <summary>
        /// Builds an And, Or or Xor between two registers, with reg2 shifted by an amount placed in
        /// the 6-bit field at bit 10. The operator cases match MakeLogicalImmediateWithOne.
        /// </summary>
        private uint MakeLogicalShiftedRegister(Operator op, IRegister reg1, IRegister reg2, IRegister regDest, bool b64Bit, uint uiShiftIn)
        {
            uint dwInst;
            switch (op)
            {
                case Operator.And:
                case Operator.PAnd:
                    dwInst = 0x0A000000; // 0000 1010 0000 0000 0000 0000 0000 0000
                    break;
                case Operator.Or:
                case Operator.POr:
                    dwInst = 0x2A000000; // 0010 1010 0000 0000 0000 0000 0000 0000
                    break;
                case Operator.Xor:
                case Operator.PXor:
                    dwInst = 0x4A000000; // 0100 1010 0000 0000 0000 0000 0000 0000
                    break;
                default:
                    Assert(false, "Invalid LogicalImmediate operator!");
                    dwInst = 0;
                    break;
            }
            // With the bVersionGreaterEqualV351540 flag set, the shift wraps at the register
            // width. Without it, the shift first wraps at 32, and the later % 64 leaves it
            // unchanged. For example, a 64-bit shift of 40 stays 40 with the flag and becomes 8
            // without it.
            uint shiftMask = 0;
            if( bVersionGreaterEqualV351540 )
            {
                if( b64Bit )
                {
                    shiftMask = uiShiftIn % 64;
                }
                else
                {
                    shiftMask = uiShiftIn % 32;
                }
            }
            else
            {
                shiftMask = uiShiftIn % 32; // Always truncate to 32, fixed in compiler version 3.5.15.40
                if (b64Bit)
                    shiftMask %= 64;
            }
            SetBit(ref dwInst, 31, b64Bit);
            SetBits(ref dwInst, 10, 6, shiftMask);
            SetRn(ref dwInst, reg1);
            SetRm(ref dwInst, reg2);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }
        /// <summary>
        /// Builds a one-operand floating-point operation, either Abs or Sqrt. Bit 22 selects the
        /// LReal form, reg1 goes in Rn and the result in Rd.
        /// </summary>
        private uint MakeFloatingPointDataProcessing1Source(PELTELOR.ElreVia.Core.LanguageModel.Operator op, IRegister reg1, IRegister regDest, bool bLReal)
        {
            uint dwInst = 0;
            switch(op)
            {
                case Operator.Abs:
                    dwInst = 0x1E20C000; // 0001 1110 0010 0000 1100 0000 0000 0000
                    break;
                case Operator.Sqrt:
                    dwInst = 0x1E21C000; // 0001 1110 0010 0001 1100 0000 0000 0000
                    break;
                default:
                    Assert(false, "Invalid FloatingPointDataProcessing2Source operator!");
                    break;
            }
            SetBit(ref dwInst, 22, bLReal);
            SetRn(ref dwInst, reg1);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }
        
        /// <summary>
        /// Builds a two-operand floating-point operation. Add, Sub, Mul and Div accept both the
        /// plain and the P-prefixed operator, while Min and Max accept only the plain one. Bit 22
        /// selects LReal.
        /// </summary>
        private uint MakeFloatingPointDataProcessing2Source(Operator op, IRegister reg1, IRegister reg2, IRegister regDest, bool bLReal)
        {
            uint dwInst = 0;

            switch (op)
            {
                case Operator.Add:
                case Operator.PAdd:
                    dwInst = 0x1E202800; // 0001 1110 0010 0000 0010 1000 0000 0000
                    break;
                case Operator.Sub:
                case Operator.PSub:
                    dwInst = 0x1E203800; // 0001 1110 0010 0000 0011 1000 0000 0000
                    break;
                case Operator.Mul:
                case Operator.PMul:
                    dwInst = 0x1E200800; // 0001 1110 0010 0000 0000 1000 0000 0000
                    break;
                case Operator.Div:
                case Operator.PDiv:
                    dwInst = 0x1E201800; // 0001 1110 0010 0000 0001 1000 0000 0000
                    break;
                case Operator.Min:
                    dwInst = 0x1E205800; // 0001 1110 0010 0000 0101 1000 0000 0000
                    break;
                case Operator.Max:
                    dwInst = 0x1E204800; // 0001 1110 0010 0000 0100 1000 0000 0000
                    break;
                default:
                    Assert(false, "Invalid FloatingPointDataProcessing2Source operator!");
                    break;
            }
            SetBit(ref dwInst, 22, bLReal);
            SetRn(ref dwInst, reg1);
            SetRm(ref dwInst, reg2);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }
        // 2 source integer operations (divide, shift, rotate)
        private uint MakeDataProcessing2Source(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
        {
            // Every supported operator returns from inside its case. The final return is reached
            // only after the assert for an unknown operator, with a zero word.
            uint dwInst = 0;

            // IsLType decides the register width. For every operator below it sets bit 31, the
            // 64-bit form.
            bool bLTye = IsLType(tc);
            switch (op)
            {
                case Operator.Div:
                case Operator.PDiv:
                    {
                        // Division picks its constant by signedness, so signed and unsigned types
                        // divide differently.
                        if (IsSigned(tc))
                            dwInst = 0x1AC00C00; // 0001 1010 1100 0000 0000 1100 0000 0000
                        else
                            dwInst = 0x1AC00800; // 0001 1010 1100 0000 0000 1000 0000 0000

                        if (bLTye)
                            SetBit(ref dwInst, 31, true);
                        
                        SetRn(ref dwInst, reg1);
                        SetRm(ref dwInst, reg2);
                        SetRd(ref dwInst, regDest);
                        return dwInst;
                    }
                case Operator.Shr:
                    {
                        // A right shift of a signed type uses the arithmetic constant, which keeps
                        // the sign. Unsigned types use the logical one. A left shift needs no such
                        // split.
                        if (IsSigned(tc))
                            dwInst = 0x1AC02800; // 0001 1010 1100 0000 0010 1000 0000 0000
                        else
                            dwInst = 0x1AC02400; // 0001 1010 1100 0000 0010 0100 0000 0000

                        if (bLTye)
                            SetBit(ref dwInst, 31, true);

                        SetRn(ref dwInst, reg1);
                        SetRm(ref dwInst, reg2);
                        SetRd(ref dwInst, regDest);
                        return dwInst;
                    }
                case Operator.Shl:
                    {
                        dwInst = 0x1AC02000; // 0001 1010 1100 0000 0010 0000 0000 0000

                        if (bLTye)
                            SetBit(ref dwInst, 31, true);

                        SetRn(ref dwInst, reg1);
                        SetRm(ref dwInst, reg2);
                        SetRd(ref dwInst, regDest);
                        return dwInst;
                    }
                // Rotate right uses one constant for all types. reg2 supplies the rotate amount in
                // Rm.
                case Operator.Ror:

                    dwInst = 0x1AC02C00; // 0001 1010 1100 0000 0010 1100 0000 0000

                    if (bLTye)
                        SetBit(ref dwInst, 31, true);

                    SetRn(ref dwInst, reg1);
                    SetRm(ref dwInst, reg2);
                    SetRd(ref dwInst, regDest);
                    return dwInst;

                default:
                    Assert(false, "Invalid 2 source operator!");
                    dwInst = 0;
                    break;
            }

            return dwInst;
        }

        /// <summary>
        /// Builds a bit-field insert that copies the low uiWidth bits of regSrc into regDest
        /// starting at bit uiLSB. The 64-bit form sets bits 31 and 22 and fills a 6-bit rotate
        /// field. The 32-bit form fills a 5-bit field.
        /// </summary>
        private uint MakeBitFieldInsert(IRegister regSrc, IRegister regDest, uint uiLSB, uint uiWidth, bool b64Bit)
        {
            uint dwInst = 0x33000000;
            if (b64Bit)
            {
                // The field must end inside the register, so uiLSB + uiWidth - 1 must stay below
                // 64 (or 32). Below the compiler version in the check, 64-bit inserts must also
                // reach above bit 31.
                Assert(uiLSB + uiWidth - 1 < 64, "Invalid Bit width");
                if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 30))
                    Assert(uiLSB + uiWidth - 1 > 31, "Invalid Bit width");
                // The field at bit 16 is derived from the negated LSB reduced modulo the register
                // width. An LSB of 0 gives 0.
                SetBits(ref dwInst, 16, 6, (uint)(-uiLSB % 64));
                SetBit(ref dwInst, 31, true);
                SetBit(ref dwInst, 22, true);
            }
            else
            {
                Assert(uiLSB + uiWidth - 1 < 32, "Invalid Bit width");
                SetBits(ref dwInst, 16, 5, (uint)(-uiLSB % 32));
            }
            // The field at bit 10 holds the width minus one, so a width of 8 stores 7.
            SetBits(ref dwInst, 10, 6, uiWidth-1);
            SetRn(ref dwInst, regSrc);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }

        /// <summary>
        /// Builds a bit-field extract of uiWidth bits starting at uiLSB. The field at bit 16 holds
        /// the LSB and the field at bit 10 holds the last bit position. For example, LSB 4 and
        /// width 8 give 4 and 11.
        /// </summary>
        private uint MakeBitFieldExtract(IRegister regSrc, IRegister regDest, uint uiLSB, uint uiWidth, bool b64Bit)
        {
            uint dwInst = 0x53000000; // 0101 0011 0000 0000 0000 0000 0000 0000
            if (b64Bit)
            {
                SetBit(ref dwInst, 31, true);
                SetBit(ref dwInst, 22, true);
            }
            SetBits(ref dwInst, 16, 6, uiLSB);
            SetBits(ref dwInst, 10, 6, uiLSB + uiWidth - 1);
            SetRn(ref dwInst, regSrc);
            SetRd(ref dwInst, regDest);
            return dwInst;
        }
        /// <summary>
        /// Builds a constant shift out of bit-field instructions. A left shift uses a rotate value
        /// and a top-bit field. A logical right shift uses the 0x53000000 base and an arithmetic
        /// right shift uses the 0x13000000 base, both with the shift amount and the top bit index.
        /// </summary>
        private uint MakeShiftImmediate(IRegister regSource, IRegister regDest, int nShift, bool bLeft, bool bLogical, bool b64Bit)
        {
            uint dwInst = 0;
            // The shift amount wraps at the register width first, so a 32-bit shift of 33 behaves
            // as a shift of 1.
            if (b64Bit)
                nShift %= 64;
            else
                nShift %= 32;
            if (bLeft)
            {
                dwInst = 0x53000000;

                if (b64Bit)
                {
                    SetBits(ref dwInst, 16, 6, (uint)(-nShift % 64));
                    // For a left shift the field at bit 10 is width minus one minus the shift. A
                    // 64-bit shift left by 3 stores 60 there, and the field at bit 16 takes the
                    // negated shift modulo 64.
                    SetBits(ref dwInst, 10, 6, (uint)(63 - nShift));
                }
                else
                {
                    SetBits(ref dwInst, 16, 5, (uint)(-nShift % 32));
                    SetBits(ref dwInst, 10, 6, (uint)(31 - nShift));
                }
            }
            else if (bLogical)
            {
                // For right shifts the shift itself goes in the field at bit 16 and the top bit
                // index (63 or 31) in the field at bit 10.
                dwInst = 0x53000000;

                if (b64Bit)
                {
                    SetBits(ref dwInst, 16, 6, (uint)nShift);
                    SetBits(ref dwInst, 10, 6, 63);
                }
                else
                {
                    SetBits(ref dwInst, 16, 6, (uint)nShift);
                    SetBits(ref dwInst, 10, 6, 31);
                }
            }
            else //RightArthmetic
            {
                dwInst = 0x13000000;

                if (b64Bit)
                {
                    SetBits(ref dwInst, 16, 6, (uint)nShift);
                    SetBits(ref dwInst, 10, 6, 63);
                }
                else
                {
                    SetBits(ref dwInst, 16, 6, (uint)nShift);
                    SetBits(ref dwInst, 10, 6, 31);
                }
            }
            // The 64-bit form needs both bit 31 and bit 22, applied after every shift variant's
            // fields are written.
            if (b64Bit)
            {
                SetBit(ref dwInst, 31, true);
                SetBit(ref dwInst, 22, true);
            }
            SetRd(ref dwInst, regDest);
            SetRn(ref dwInst, regSource);
            return dwInst;
        }
        /// <summary>
        /// Builds a paired store of two registers of the same kind to the stack pointer. Integer
        /// pairs and other register pairs use different constants.
        /// </summary>
        private uint MakePushRegisterPair(IRegister reg1, IRegister reg2)
        {
            Assert(reg1.Type == reg2.Type, "Unexpected register type!");
            uint dwInst = 0;
            if (reg1.Type == RegisterType.Int)
            {
                dwInst = 0xA9800000; // 1010 1001 1000 0000 0000 0000 0000 0000
            }
            else
            {
                dwInst = 0xAD800000; // 1010 1101 1000 0000 0000 0000 0000 0000
            }
            // The signed 7-bit immediate is fixed at -2, and R_SP is the base register, so every
            // pair is written relative to the stack pointer.
            SetImm7S(ref dwInst, -2);
            SetRt(ref dwInst, reg1);
            SetRt2(ref dwInst, reg2);
            SetRn(ref dwInst, R_SP);
            return dwInst;
        }
    }

}
