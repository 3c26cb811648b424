/*
 * Turns operators, type conversions and register extensions into ARM64 instruction words. Each
 * emitter starts from a fixed opcode constant, fills register and immediate fields with SetBit,
 * SetBits, SetRn, SetRm and SetRd, and hands the finished word to AppendInstruction.
 * CodeOperatorConst looks for a cheap encoding when one operand is a constant. It returns false
 * when it finds none, and the caller must then emit the general form itself. For real types it
 * delegates to CodeFPUOperatorConst, and its shift and rotate paths call the extension helpers
 * afterwards. CodeFPUConvert can return a different register from the one passed in, in which case
 * it frees the source.
 */
using System;


using PELTELOR.ElreVia.Core.Components;

using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.CompilerBackEnd;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM64
{
    public partial class CodeARM64 : IRiscBackEnd12
    {
        #region floating point arithmetic & conversion

        // 
        // Code a floating point operation reg1, reg2 -> regDest
        // Can be unary op or binary op
        // 
        void CodeFPUOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
        {
            // The Negate branch emits the FCVTZS encoding, which converts the floating-point value
            // in reg1 toward zero into a signed integer in a general-purpose register. It returns
            // before the REAL/LREAL assertion below, so that check does not apply to tc here.
            if (op == Operator.Negate)
            {
                Assert(reg1.Type == RegisterType.FloatingPoint, "Wrong register type");
                Assert(regDest.Type == RegisterType.GeneralPurpose, "Wrong register type");

                // This base word is the single-precision-to-32-bit form. Bit 31 widens the integer
                // destination to an X register, and bits 22-23 (the type field) select the
                // precision of the source.
                uint inst = 0x1E380000u;

                // The type field selects double for L types and single otherwise, and bit 31 follows the same choice.
                if (IsLType(tc))
                {
                    SetBit(ref inst, 31, true);
                    SetBits(ref inst, 22, 2, 1u);
                }
                else
                {
                    SetBit(ref inst, 31, false);
                    SetBits(ref inst, 22, 2, 0u);
                }

                // Rn holds the floating-point source and Rd the integer destination, as the two
                // register-type asserts require.
                SetRn(ref inst, reg1);
                SetRd(ref inst, regDest);

                AppendInstruction(inst);
                return;
            }

            // Every other operator needs a real type and floating-point operands. reg2 may be
            // null, which is the case for the one-source operators Neg and Abs.
            Assert(IsReal(tc), "REAL/LREAL expected!");
            Assert(reg1.Type == RegisterType.FloatingPoint, "Wrong register type");
            if (reg2 != null)
                Assert(reg2.Type == RegisterType.FloatingPoint, "Wrong register type");

            switch (op)
            {
                case Operator.Add:
                case Operator.Sub:
                case Operator.Div:
                case Operator.Mul:
                case Operator.Min:
                case Operator.Max:
                case Operator.Boolean_Add:
                case Operator.Boolean_Sub:
                case Operator.Boolean_Mul:
                case Operator.Boolean_Div:
                    {
                        // The boolean variants share the arithmetic encodings. The last argument
                        // picks the double-precision form only for LReal; any other real type is
                        // coded as single precision.
                        AppendInstruction(MakeFloatingPointDataProcessing2Source(op, reg1, reg2, regDest, (tc == TypeClass.LReal)));
                        break;
                    }
                // These are one-source operations, so reg2 is not used.
                case Operator.Neg:
                case Operator.Abs:
                    {
                        AppendInstruction(MakeFloatingPointDataProcessing1Source(op, reg1, regDest, (tc == TypeClass.LReal)));
                        break;
                    }
                // Bitwise, shift, rotate and modulo operators have no floating-point meaning, so
                // they only raise the assertion and emit nothing.
                case Operator.Rol:
                case Operator.Ror:
                case Operator.Shl:
                case Operator.Shr:
                case Operator.And:
                case Operator.Or:
                case Operator.Xor:
                case Operator.Mod:
                    Assert(false, "Operator not defined");
                    break;
                case Operator.Equal:
                case Operator.NotEqual:
                case Operator.Less:
                case Operator.LessEqual:
                case Operator.Greater:
                case Operator.GreaterEqual:
                case Operator.Boolean_Equal:
                case Operator.Boolean_NotEqual:
                case Operator.Boolean_Less:
                case Operator.Boolean_Greater:
                case Operator.Boolean_LessEqual:
                case Operator.Boolean_GreaterEqual:
                    {
                        // FCMP only sets the condition flags. CSET then writes 1 or 0 into regDest
                        // depending on the condition derived from op.
                        AppendInstruction(MakeFCMP(reg1, reg2, (tc == TypeClass.LReal)));
                        // The isFP flag makes TranslateCondition pick conditions suited to flags
                        // set by FCMP. The isSigned argument is passed as true for every
                        // floating-point comparison.
                        Condition cond = TranslateCondition(op, /* isSigned = */true, /* isFP = */true);

                        AppendInstruction(MakeCSET(regDest, cond));

                        break;
                    }
                default:
                    Assert(false, "Operator not defined");
                    break;
            }
        }

        // 
        // Code 64 Bit zero extension on register (for variable of type tc)
        // 
        void CodeZeroExtendTo64Bit(IRegister reg, TypeClass tc)
        {
            // GetTypeSize returns bytes, so an 8-byte type gives 64 here and skips the instruction
            // when the compiler-version check also passes.
            int bitSize = GetTypeSize(tc) * 8;
            // The ORR base word has bit 31 clear, so it is the 32-bit form. Writing a W register
            // clears bits 32-63, and that is what performs the zero extension.
            if (bitSize < 64 || !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 1)) // this changed with V3.5 SP14 Patch 1
            {
                // ORR reg, XZR, reg, LSL #0
                uint inst = 0x2A000000u;
                // Register number 31 in the Rn field of ORR reads as the zero register, so the
                // result is just the value of reg, shifted by zero.
                SetRn(ref inst, 31u);
                SetRm(ref inst, reg);
                SetRd(ref inst, reg);

                AppendInstruction(inst);
            }
        }

        /// <summary>
        /// Clears every bit above the width of tc by emitting UXTB or UXTH on the register in
        /// place. Types that are 32 or 64 bits wide need no instruction, and any other width
        /// triggers the assertion.
        /// </summary>
        void CodeZeroExtendTo32Bit(IRegister reg, TypeClass tc)
        {
            int bitSize = GetTypeSize(tc) * 8;

            // Example: a 1-byte type gives bitSize 8 and takes the UXTB path.
            if (bitSize == 8)
            {
                // UXTB reg, reg
                uint inst = 0x53000000u;
                // With immr left at 0 in this UBFM word, imms = 7 keeps bits 0-7 and clears the
                // rest. That is the UXTB alias; imms = 15 below gives UXTH.
                SetBits(ref inst, 10, 6, 7); // imms field
                SetRn(ref inst, reg);
                SetRd(ref inst, reg);

                AppendInstruction(inst);
            }
            else if (bitSize == 16)
            {
                // UXTH reg, reg
                uint inst = 0x53000000u;
                SetBits(ref inst, 10, 6, 15); // imms field
                SetRn(ref inst, reg);
                SetRd(ref inst, reg);

                AppendInstruction(inst);
            }
            else if (bitSize == 32 || bitSize == 64)
            {
                // we return without doing anything as we don't need to do anything
                return;
            }
            else
                Assert(false, "Invalid type for zero extension");
        }

        // 
        // Code 64 Bit sign extension on register
        // 
        void CodeSignExtendTo64Bit(IRegister reg)
        {
            // This SBFM base word has bit 31 (sf) and bit 22 (N) set, so it is the 64-bit form.
            // With immr = 0 and imms = 31 it is the SXTW alias, which copies bit 31 of reg into
            // bits 32-63.
            uint inst = 0x93400000u;
            SetBits(ref inst, 10, 6, 31); // imms field
            SetRn(ref inst, reg);
            SetRd(ref inst, reg);

            AppendInstruction(inst);
        }

        // 
        // Code 32 Bit sign extension on register (for variable of type tc)
        // 
        void CodeSignExtendTo32Bit(IRegister reg, TypeClass tc)
        {
            // Works like CodeZeroExtendTo32Bit but propagates the sign bit. It uses the 64-bit
            // SBFM form, so the sign fills the whole X register and not only the low 32 bits.
            int bitSize = GetTypeSize(tc) * 8;

            if (bitSize == 8)
            {
                // imms = 7 makes this SXTB (bit 7 is copied upward); imms = 15 in the next branch
                // makes it SXTH.
                uint inst = 0x93400000u;
                SetBits(ref inst, 10, 6, 7); // imms field
                SetRn(ref inst, reg);
                SetRd(ref inst, reg);

                AppendInstruction(inst);
            }
            else if (bitSize == 16)
            {
                uint inst = 0x93400000u;
                SetBits(ref inst, 10, 6, 15); // imms field
                SetRn(ref inst, reg);
                SetRd(ref inst, reg);

                AppendInstruction(inst);
            }
            else if (bitSize == 32 || bitSize == 64)
            {
                // we return without doing anything as we don't need to do anything
                return;
            }
            else
                Assert(false, "Invalid type for zero extension");
        }

        /// <summary>
        /// Handles only one pattern: a real value compared against a constant 0.0, coded as FCMP
        /// with the zero immediate followed by CSET. It returns false for every other constant or
        /// operator, and in that case emits nothing, so the caller must produce the general code.
        /// </summary>
        public bool CodeFPUOperatorConst(Operator op, TypeClass tc, IRegister reg, Int64Union union, IRegister regDest, bool bOp1IsConst)
        {
            // The constant arrives as a union, and its single- or double-precision view is tested
            // according to tc. Example: for Real, only m_float is checked, so a double view
            // holding a nonzero value does not matter.
            Assert(IsReal(tc), "Real expected");

            if (tc == TypeClass.Real)
            {
                if (union.m_float != 0.0)
                    return false;
            }
            else if (union.m_double != 0.0)
                return false;

            // R ELOP 0.0 -> FCMP R, #0.0 CSET cond
            switch (op)
            {
                // Only relational operators reach the FCMP path; arithmetic with 0.0 falls through
                // to default and returns false.
                case Operator.Equal:
                case Operator.NotEqual:
                case Operator.Less:
                case Operator.LessEqual:
                case Operator.Greater:
                case Operator.GreaterEqual:
                case Operator.Boolean_Equal:
                case Operator.Boolean_NotEqual:
                case Operator.Boolean_Less:
                case Operator.Boolean_Greater:
                case Operator.Boolean_LessEqual:
                case Operator.Boolean_GreaterEqual:
                    Assert(reg.Type == RegisterType.FloatingPoint, "Wrong register type");
                    Assert(regDest.Type == RegisterType.GeneralPurpose, "Wrong register type");
                    // The zero-immediate FCMP form can only compare register against zero. A
                    // constant in the first position would reverse the relation, so that case is
                    // asserted against.
                    Assert(!bOp1IsConst, "Changed operands!");

                    // No register is spent on the constant, because the FCMP immediate form
                    // compares directly with 0.0.
                    AppendInstruction(MakeFCMPWithZero(reg, (tc == TypeClass.LReal)));
                    Condition cond = TranslateCondition(op, /* isSigned = */true /* actually irrelevant*/, /* isFP = */true);

                    AppendInstruction(MakeCSET(regDest, cond));

                    return true;

                // Returning false, with nothing emitted, tells the caller to load the constant and
                // use CodeFPUOperator.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tries to code "reg1 op l" without first loading l into a register. It returns true when
        /// it has appended the instructions and false when the caller must fall back to the general
        /// path. Non-scalar types, a leading constant with a non-commutative operator, and negative
        /// shift or rotate counts are all rejected with false.
        /// </summary>
        public bool CodeOperatorConst(Operator op, TypeClass tc, IRegister reg1, long l, ref IRegister regDest, bool bOp1IsConst)
        {
            // With bOp1IsConst the constant was the first operand, but every path below treats it
            // as the second. Only operators that IsCommutative accepts may therefore be swapped.
            if (!IsScalar(tc))
                return false;

            // we misuse commutative as equality here
            if (bOp1IsConst && !IsCommutative(op))
                return false;

            // _unionOpConst is a class field that gives the integer and floating views of the
            // constant. It is overwritten on each call, including the recursive Rol-to-Ror call,
            // so its content is valid only until the next call.
            _unionOpConst.m_long = l;

            // For real types the 64-bit pattern is read back as a float or double inside
            // CodeFPUOperatorConst. Only comparisons with zero are taken; everything else returns
            // false.
            if (IsReal(tc))
            {
                if (CodeFPUOperatorConst(op, tc, reg1, _unionOpConst, regDest, bOp1IsConst))
                    return true;

                return false;
            }

            // L types select the 64-bit (X register) encodings in the instruction builders below.
            bool bIsLType = IsLType(tc);

            switch (op)
            {
                case Operator.Add:
                case Operator.Sub:
                case Operator.Boolean_Add:
                case Operator.Boolean_Sub:
                    {
                        // Add and subtract share one immediate encoding, and this flag picks
                        // between them.
                        bool isAdd = (op == Operator.Add) || (op == Operator.Boolean_Add);

                        // Example: l = 100 fits the plain 12-bit field, so the result is ADD
                        // regDest, reg1, #100.
                        if (l >= 0 && l <= 4095)
                        {
                            // cool wir können das als 12-bit immediate encodieren (hat noch shift bit s und nen "1" prefix)
                            AppendInstruction(MakeAddSubImmediate(isAdd, bIsLType, reg1, _unionOpConst.m_ushort0, false, regDest));
                            return true;
                        }
                        else if (_unionOpConst.m_uint1 == 0 && FitsInShiftedUnsigned12(_unionOpConst.m_uint0))
                        {
                            // cool wir können das als 12-bit immediate mit shift 12 encodieren (hat noch nen "1" prefix)
                            AppendInstruction(MakeAddSubImmediate(isAdd, bIsLType, reg1, (_unionOpConst.m_uint0 >> 12) /* this will never exceed a 16 bit value so it is safe*/, true, regDest));
                            return true;
                        }

                        // Constants that fit neither form, including all negative ones, fall
                        // through to default and return false.
                        goto default;
                    }
                case Operator.Mul:
                case Operator.Boolean_Mul:
                    {
                        // Multiplying by zero needs no input register; regDest is loaded with 0 of
                        // type tc.
                        if (l == 0)
                        {
                            CodeLoadConstant(0, tc, regDest);
                            return true;
                        }

                        int shift = -1;
                        // Only positive powers of two become shifts. Example: l = 8 makes
                        // IsPowerOfTwo return shift 3, so the code is LSL #3.
                        if (l > 0 && BitHelper.IsPowerOfTwo((ulong)l, out shift))
                        {
                            // shift is left shift amount, this is an alias for a bitfield move instruction of form UBFM <Wd>, <Wn>, #-<shift> % 32, #31-<shift>

                            AppendInstruction(MakeShiftImmediate(reg1, regDest, shift, /* isLeft = */ true, /* logical = */true, bIsLType));
                            return true;
                        }

                        goto default;
                    }
                case Operator.Div:
                case Operator.Boolean_Div:
                    {
                        int shift = -1;

                        // Signed types are excluded because an arithmetic right shift rounds
                        // negative values toward minus infinity, while division truncates toward
                        // zero. Example: unsigned l = 4 becomes LSR #2.
                        if (l > 0 && !IsSigned(tc) && BitHelper.IsPowerOfTwo((ulong)l, out shift))
                        {
                            AppendInstruction(MakeShiftImmediate(reg1, regDest, shift, /* isLeft = */ false, /* logical = */true, bIsLType));
                            return true;
                        }

                        goto default;
                    }
                case Operator.Mod:
                    {
                        int shift = -1;

                        // For an unsigned value x and a power of two l, x mod l equals x AND (l -
                        // 1). Example: l = 16 gives AND with 15.
                        if (l > 0 && !IsSigned(tc) && BitHelper.IsPowerOfTwo((ulong)l, out shift))
                        {
                            // The mask needs its own temporary general-purpose register, which is
                            // released as soon as the AND has been coded.
                            IRegister regx1 = AllocateGPRegister();

                            CodeLoadConstant(l-1, tc, regx1);
                            CodeOperator(Operator.And, tc, reg1, regx1, ref regDest);

                            FreeRegister(regx1);

                            return true;
                        }
                        goto default;
                    }
                case Operator.And:
                case Operator.Or:
                case Operator.Xor:
                case Operator.Boolean_And:
                case Operator.Boolean_Or:
                case Operator.Boolean_Xor:
                    {
                        // AND, OR and XOR with 0 or 1 each have their own builders. Any other
                        // constant returns false through default.
                        if (l == 0)
                        {
                            AppendInstruction(MakeLogicalImmediateWithZero(op, reg1, regDest, bIsLType));
                            return true;
                        }
                        else if (l == 1)
                        {
                            AppendInstruction(MakeLogicalImmediateWithOne(op, reg1, regDest, bIsLType));
                            return true;
                        }
                        
                        goto default;
                    }
                case Operator.Shl:
                case Operator.Shr:
                    {
                        // A zero shift count is just a register copy. Negative counts return false
                        // and leave the operation to the caller.
                        if (l == 0)
                        {
                            CodeMove(reg1, regDest);
                            return true;
                        }
                        else if (l < 0)
                            return false;

                        bool bIsSigned = IsSigned(tc);
                        // The count is reduced modulo the register width. Example: l = 35 on a
                        // 32-bit type shifts by 3, and on an L type by 35.
                        int shift = (int)l % (32);
                        if(bIsLType)
                            shift = (int)(l % (64));

                        // then we use asr -> arithmetic shift right
                        AppendInstruction(MakeShiftImmediate(reg1, regDest, shift, op == Operator.Shl, !bIsSigned, bIsLType));

                        // A left shift on a narrow type can change the bits above its
                        // width. Re-extending keeps the register equal to the sign- or
                        // zero-extended value of the type.
                        if (bIsSigned && op == Operator.Shl)
                            CodeSignExtendTo32Bit(regDest, tc);
                        else if (op == Operator.Shl)
                            CodeZeroExtendTo32Bit(regDest, tc);
                        return true;
                    }
                case Operator.Ror:
                    {
                        if (l == 0)
                        {
                            CodeMove(reg1, regDest);
                            return true;
                        }
                        else if (l < 0)
                            return false;

                        // The size in bytes decides whether the narrow-type preparation below is
                        // needed.
                        int nSize = GetTypeSize(tc); //in bytes sizeof(var)

                        // Types narrower than 4 bytes are first copied to regDest and spread over
                        // the whole 32-bit register, so the bits rotated in from the top repeat the
                        // value. reg1 is then redirected so the rotate reads that copy instead of
                        // the original.
                        if (nSize < 4)
                        {
                            CodeMaskRegister(reg1, regDest, nSize);
                            reg1 = regDest;
                        }

                        bool bIsSigned = IsSigned(tc);
                        int shift = (int)l % (32);
                        if (bIsLType)
                            shift = (int)(l % (64));

                        // This is the EXTR encoding. With the same register in Rn and Rm it
                        // extracts from reg1:reg1, which is the ROR-by-immediate alias.
                        uint inst = 0x13800000u;

                        // For 64-bit rotation, both sf (bit 31) and N (bit 22, written as 31 - 9)
                        // must be set together.
                        SetBit(ref inst, 31, bIsLType);
                        SetBit(ref inst, 31 - 9, bIsLType);
                        // The imms field holds the rotate amount. Example: l = 40 on a 32-bit type
                        // gives 40 % 32 = 8, so the result is ROR #8.
                        SetBits(ref inst, 10, 6, (uint)shift);

                        // reg1 may already have been redirected to regDest by the narrow-type
                        // preparation, so here Rn, Rm and Rd can all be the same register.
                        SetRn(ref inst, reg1);
                        SetRm(ref inst, reg1);
                        SetRd(ref inst, regDest);

                        AppendInstruction(inst);

                        // The rotate fills the bits above a narrow type's width. Re-extending
                        // restores the canonical sign- or zero-extended value for tc.
                        if (bIsSigned)
                            CodeSignExtendTo32Bit(regDest, tc);
                        else
                            CodeZeroExtendTo32Bit(regDest, tc);

                        return true;
                    }
                case Operator.Rol:
                    {
                        if (l == 0)
                        {
                            CodeMove(reg1, regDest);
                            return true;
                        }
                        else if (l < 0)
                            return false;

                        // A left rotate by n equals a right rotate by width minus n. Example: Rol
                        // 3 on a 32-bit type becomes Ror 29. When l is a multiple of the width, l2
                        // equals the width, and the Ror path reduces it back to a rotation of 0.
                        long l2 = (32 - (l % 32));
                        if (bIsLType)
                            l2 = (64 - (l % 64));

                        // The recursive call reuses the Ror path, including its narrow-type
                        // handling and re-extension, and returns its result unchanged.
                        return CodeOperatorConst(Operator.Ror, tc, reg1, l2, ref regDest, bOp1IsConst);
                    }
                case Operator.Equal:
                case Operator.NotEqual:
                case Operator.Less:
                case Operator.LessEqual:
                case Operator.Greater:
                case Operator.GreaterEqual:
                case Operator.Boolean_Equal:
                case Operator.Boolean_NotEqual:
                case Operator.Boolean_Less:
                case Operator.Boolean_Greater:
                case Operator.Boolean_LessEqual:
                case Operator.Boolean_GreaterEqual:
                    {
                        // Comparisons use the same immediate ranges as add and subtract: CMP with
                        // an unshifted or LSL #12 immediate, then CSET.
                        if (l >= 0 && l <= 4095)
                        {
                            AppendInstruction(MakeCMPImmediate(reg1, _unionOpConst.m_uint0, false, bIsLType));

                            // Unlike the floating-point path, the signedness of tc matters here.
                            // It chooses between signed and unsigned conditions, for example LT or
                            // LO for Less.
                            Condition condition = TranslateCondition(op, IsSigned(tc), false);

                            AppendInstruction(MakeCSET(regDest, condition));

                            return true;
                        }
                        else if (_unionOpConst.m_uint1 == 0 && FitsInShiftedUnsigned12(_unionOpConst.m_uint0))
                        {
                            // The argument is the low word shifted right by 12. Example: l =
                            // 0x3000 compares against 3 with the shift flag set.
                            AppendInstruction(MakeCMPImmediate(reg1, (_unionOpConst.m_uint0 >> 12), /* bCheckShiftedUpperBits */ true , bIsLType));

                            Condition condition = TranslateCondition(op, IsSigned(tc), false);

                            AppendInstruction(MakeCSET(regDest, condition));

                            return true;
                        }

                        goto default;
                    }
                // Operators with no shortcut encoding return false, and nothing has been emitted
                // at that point.
                default:
                    return false;
            }
        }

        // 
        // Code a floating point conversio regSrc (of type tcFrom) -> tcTo
        // returns the new source register (could have been modified)
        // 
        IRegister CodeFPUConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo)
        {
            // Equal types need no conversion, and the caller keeps the same register.
            if (tcFrom == tcTo)
                return regSrc;

            // floating <-> floating?
            Assert(IsReal(tcFrom) || IsReal(tcTo), "Invalid FPU conversion!");

            // FCVT Dd, Sn
            // Convert Single-Precision to Double-Precision
            if (tcFrom == TypeClass.Real && tcTo == TypeClass.LReal)
            {
                // This FCVT base word has type field 00, so the source is single precision.
                // Setting opc in bits 15-16 to 1 makes the destination double precision.
                uint inst = 0x1E224000u;

                // The conversion happens in place: Rn and Rd are the same register, so regSrc is
                // returned unchanged.
                SetBits(ref inst, 15, 2, 1); // opc field
                SetRn(ref inst, regSrc);
                SetRd(ref inst, regSrc);

                AppendInstruction(inst);

                return regSrc;
            }
            // Convert Double-Precision to Single-Precision
            //      FCVT Sd, Dn
            else if (tcFrom == TypeClass.LReal && tcTo == TypeClass.Real)
            {
                // For double-to-single, the type field in bits 22-23 is set to 1 (double source)
                // and opc keeps 0 (single destination).
                uint inst = 0x1E224000u;

                SetBits(ref inst, 22, 2, 1); // opc field
                SetRn(ref inst, regSrc);
                SetRd(ref inst, regSrc);

                AppendInstruction(inst);

                return regSrc;
            }

            // Every case still left has exactly one real side, so switching on tcTo splits the
            // integer-to-real direction from the real-to-integer direction.
            switch (tcTo)
            {
                // Convert Integer to Single- or Double-Precision
                case TypeClass.Real:
                case TypeClass.LReal:
                    {
                        switch (tcFrom)
                        {
                            case TypeClass.Bool:
                            case TypeClass.Bit:
                            case TypeClass.SInt:
                            case TypeClass.Byte:
                            case TypeClass.Int:
                            case TypeClass.Word:
                            case TypeClass.DInt:
                            case TypeClass.DWord:
                            case TypeClass.USInt:
                            case TypeClass.UInt:
                            case TypeClass.UDInt:
                            case TypeClass.LInt:
                            case TypeClass.LWord:
                            case TypeClass.ULInt:
                            case TypeClass.Time:
                            case TypeClass.Date:
                            case TypeClass.DateAndTime:
                            case TypeClass.TimeOfDay:
                            case TypeClass.Subrange:
                            case TypeClass.Enum:
                            case TypeClass.LTime:
                            {
                                // The result needs a new floating-point register, because the
                                // source sits in a general-purpose register.
                                IRegister regTrg = AllocateFPURegister();

                                uint inst = 0;

                                // The two base words are SCVTF for signed sources and UCVTF for
                                // unsigned ones. Both default to a 32-bit integer source and a
                                // single-precision result.
                                if (IsSigned(tcFrom))
                                    inst = 0x1E220000u;
                                else
                                    inst = 0x1E230000u;

                                // Bit 31 marks a 64-bit integer source, and bits 22-23 give the
                                // precision of the result. Example: LInt to LReal sets bit 31 and
                                // type 1.
                                if (IsLInteger(tcFrom))
                                {
                                    if (tcTo == TypeClass.LReal)
                                    {
                                        SetBit(ref inst, 31, true);
                                        SetBits(ref inst, 22, 2, 1u);
                                    }
                                    else
                                    {
                                        SetBit(ref inst, 31, true);
                                        SetBits(ref inst, 22, 2, 0u);
                                    }
                                }
                                else
                                {
                                    if (tcTo == TypeClass.LReal)
                                    {
                                        SetBit(ref inst, 31, false);
                                        SetBits(ref inst, 22, 2, 1u);
                                    }
                                    else
                                    {
                                        SetBit(ref inst, 31, false);
                                        SetBits(ref inst, 22, 2, 0u);
                                    }
                                }
                                SetRn(ref inst, regSrc);
                                SetRd(ref inst, regTrg);

                                AppendInstruction(inst);

                                // The source register is released and the new floating-point
                                // register is returned, so the caller must use the returned
                                // register from here on.
                                FreeRegister(regSrc);
                                regSrc = regTrg;
                                break;
                            }
                            default:
                                Assert(false, "Unsupported conversion!");
                                break;
                        }
                        break;
                    }

                // from floating -> integer
                case TypeClass.Bool:
                case TypeClass.Bit:
                case TypeClass.SInt:
                case TypeClass.Byte:
                case TypeClass.Int:
                case TypeClass.Word:
                case TypeClass.DInt:
                case TypeClass.DWord:
                case TypeClass.USInt:
                case TypeClass.UInt:
                case TypeClass.UDInt:
                case TypeClass.LInt:
                case TypeClass.LWord:
                case TypeClass.ULInt:
                case TypeClass.Time:
                case TypeClass.Date:
                case TypeClass.DateAndTime:
                case TypeClass.TimeOfDay:
                case TypeClass.Subrange:
                case TypeClass.Enum:
                case TypeClass.LTime:
                {
                    switch (tcTo)
                    {
                        case TypeClass.Bool:
                        case TypeClass.Bit:
                            {
                                // Converting to Bool or Bit is a test rather than a rounding: the
                                // result register receives the CSET flag produced by comparing the
                                // real value with the constant.
                                IRegister regTrg = AllocateRegister(tcTo);

                                // CodeFPUOperatorConst emits FCMP against zero plus CSET only when
                                // the union's value is zero; for any other constant it emits
                                // nothing.
                                CodeFPUOperatorConst(Operator.NotEqual, tcFrom, regSrc, Int64Union.Empty(), regTrg, false);

                                FreeRegister(regSrc);
                                regSrc = regTrg;
                                break;
                            }
                        default:
                        {
                                IRegister regTrg = AllocateGPRegister();

                                uint inst = 0;

                                // The base word 0x1E240000 is FCVTAS, which rounds to the nearest
                                // integer with ties away from zero. Unsigned targets go to the
                                // assertion instead.
                                if (IsSigned(tcTo))
                                {
                                    inst = 0x1E240000u;
                                }
                                else
                                {
                                    Assert(false, "Conversion needs external function call!");
                                }

                                // The field layout matches SCVTF above, with the roles swapped:
                                // bit 31 now selects a 64-bit integer destination, and bits 22-23
                                // select the precision of the source.
                                if (IsLInteger(tcTo))
                                {
                                    if (tcFrom == TypeClass.LReal)
                                    {
                                        SetBit(ref inst, 31, true);
                                        SetBits(ref inst, 22, 2, 1u);
                                    }
                                    else
                                    {
                                        SetBit(ref inst, 31, true);
                                        SetBits(ref inst, 22, 2, 0u);
                                    }
                                }
                                else
                                {
                                    if (tcFrom == TypeClass.LReal)
                                    {
                                        SetBit(ref inst, 31, false);
                                        SetBits(ref inst, 22, 2, 1u);
                                    }
                                    else
                                    {
                                        SetBit(ref inst, 31, false);
                                        SetBits(ref inst, 22, 2, 0u);
                                    }
                                }
                                SetRn(ref inst, regSrc);
                                SetRd(ref inst, regTrg);

                                AppendInstruction(inst);

                                // As in the other direction, ownership moves to the newly
                                // allocated general-purpose register, and the floating-point
                                // source is freed.
                                FreeRegister(regSrc);
                                regSrc = regTrg;
                                break;
                            }
                    }
                    break;
                }
                default:
                    Assert(false, "Unsupported conversion");
                    break;
            }
            // Callers must continue with this returned register. For mixed integer/real
            // conversions it is a new register, and the one passed in has already been freed.
            return regSrc;
        }

        #endregion
    }
}
