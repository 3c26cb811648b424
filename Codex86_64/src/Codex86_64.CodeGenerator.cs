/*
 * Translates the parse tree of each POU into x86-64 code. It works as the visitor that the code
 * adapter calls back for every node. Generate(ICompiledPOU) emits a prolog, lets Adapter.Generate
 * walk the body, which dispatches back into the Generate overloads here, then emits an epilog and
 * has the CPU object assemble the result. Parent and child nodes communicate through a stack of
 * Attributes entries: each child is bracketed by PushAttributes/PopAttributes and leaves its
 * result register, or a consumed jump label, on the top entry. Real values use SSE2 registers or
 * the x87 FPU stack, depending on target settings and compiler version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Codex86_64
{
    /// <summary>
    /// Implements every code generator and disassembler interface level at once. All instruction
    /// emission, register allocation and label handling is delegated to m_cpu. This class decides
    /// the order in which subexpressions are generated, which register holds each intermediate
    /// value, and when that register is freed. The usual call order is Initialize, then Setup, then
    /// Generate once per POU.
    /// </summary>
    [TypeGuidAttribute("{976AE257-C47E-4874-B5E9-5090FB4B8D5B}")]
    public class Codex86_64 :
        ICodegenerator6, ICodegenerator5, ICodegenerator4, ICodegenerator3, ICodegenerator2, ICodegenerator, 
        IDisassembler2, IDisassembler
    {
        #region Attributes

        /// <summary>
        /// Operator code that reads the long tick counter
        /// </summary>
        private const int OPERATOR_GETLTICK = 236;

        /// <summary>
        /// The single CPU back end for this generator's lifetime. It owns the register manager, the
        /// FPU stack depth counter, the label table and the emitted instruction list. Every Code*
        /// call appends to the POU currently being generated until GenerateCode at the end of
        /// Generate collects the code into a compiled code object.
        /// </summary>
        private CPUx86_64 m_cpu = new CPUx86_64();
        /// <summary>
        /// Set in Initialize with an as-cast, so an adapter that does not implement ICodeAdapter4
        /// leaves it null. The adapter walks the parse tree and calls back into this class's
        /// Generate overloads. It also answers type questions (IsReal, IsScalar, IsSigned,
        /// GetTypeSize), makes unique label names and stores per-expression attributes.
        /// </summary>
        private ICodeAdapter4 m_codeadapter;
        public ICodeAdapter4 Adapter
        {
            get
            {
                return m_codeadapter;
            }
        }

        /// <summary>
        /// Symbol scope passed to Initialize. It is used to size types for memory copies, to find
        /// the variable behind an external-call argument, and to evaluate literals for immediates,
        /// case labels and jump tables.
        /// </summary>
        private IScope m_scope;
        private IScope Scope
        {
            get
            {
                return m_scope;
            }
        }
        /// <summary>
        /// Target of EXIT. Each loop saves the enclosing value in a local, installs its own end
        /// label while its body is generated, and restores the saved value afterwards, so EXIT
        /// leaves only the innermost loop. It is null outside any loop, and EXIT then asserts.
        /// Generate(ICompiledPOU) resets it per POU.
        /// </summary>
        private string m_stExitLabel = null;
        /// <summary>
        /// Target of CONTINUE: the start label for WHILE, the condition label before the UNTIL test
        /// for REPEAT, and the counter-update label for FOR. It is saved and restored around each
        /// loop body in the same way as the exit label, so nested loops do not disturb each other.
        /// </summary>
        private string m_stContinueLabel = null;
        /// <summary>
        /// Frame offset where the POU's scratch area begins; it equals the signature's CalleeSize.
        /// Non-scalar call results are copied to frame pointer minus (this value plus the call's
        /// ScratchOffset). It is reset to zero for each POU and stays zero when the POU has no
        /// signature.
        /// </summary>
        private int m_nScratchOffset = 0;
        /// <summary>
        /// Switched through GenerateDisassembleCode. When true, source text of calls, loops,
        /// assignments, case headers, case labels and source comments is written into the code
        /// listing as comments next to the generated instructions.
        /// </summary>
        private bool m_bDisassemble = false;
        /// <summary>
        /// When true, real arithmetic uses XMM registers and real values have a Register. When
        /// false, reals live on the x87 FPU stack and TopOfStack.Register stays null for them,
        /// which several generators check.
        /// </summary>
        public bool bSSE2
        {
            get
            {
                return m_bSSE2;
            }
        }
        /// <summary>
        /// Written only in Setup, and only when the compiler version is at least 3.5.2.0. Otherwise
        /// it keeps the default false, and every real operation goes through the FPU stack path.
        /// </summary>
        private bool m_bSSE2;
        /// <summary>
        /// Obtained from the component manager in Setup. While it is null, every
        /// bVersionGreaterEqual... property returns false, so all version-gated behaviour falls
        /// back to the older form.
        /// </summary>
        private ICompilerVersionManager6 m_compman;
        /// <summary>
        /// Untyped stack with one Attributes entry per nesting level of the tree currently being
        /// generated. The top entry is where a child leaves its result register and where a parent
        /// passes jump hints or a value to store. Generate(ICompiledPOU) clears it at the start of
        /// each POU and asserts that it is empty after the epilog.
        /// </summary>
        private Stack m_stackAttributes = new Stack();

        /// <summary>
        /// Opens a fresh nesting level with no register, no jump hint and IsStatement false. Each
        /// push must be matched by PopAttributes after the child is generated. The child's register
        /// has to be read from TopOfStack before the pop, because the pop discards the entry.
        /// </summary>
        private void PushAttributes()
        {
            Attributes a = new Attributes();
            m_stackAttributes.Push(a);
        }

        /// <summary>
        /// Discards the top entry without freeing its register. Callers therefore read
        /// TopOfStack.Register first and then either free that register or pass it on to the parent
        /// level. Otherwise the register would stay allocated.
        /// </summary>
        private void PopAttributes()
        {
            this.m_stackAttributes.Pop();
        }

        /// <summary>
        /// Returns true if an expression is a statement as opposed to used as a subexpression
        /// </summary>
        /// <returns></returns>
        private bool IsStatement()
        {
            if (m_stackAttributes.Count == 0)
            {
                return false;
            }
            // Only the top level is consulted. An empty stack counts as not a statement. The
            // result reaches CodeStoreFPU as its last argument whenever an x87 real is stored.
            Attributes a = m_stackAttributes.Peek() as Attributes;
            return a.IsStatement;
        }

        /// <summary>
        /// Opens a level whose Register is already filled. This suits a child that consumes a value
        /// instead of producing one, such as a store that reads TopOfStack.Register.
        /// </summary>
        private void PushAttributes(Register Reg)
        {
            Attributes a = new Attributes();
            a.Register = Reg;
            m_stackAttributes.Push(a);
        }

        /// <summary>
        /// Opens a level that asks the child condition to branch by itself. When OptimizeJump is
        /// set, comparison and short-circuit generators emit a conditional jump to Label, negated
        /// when JumpIfFalse is set. They then clear Label and Register to report that the jump is
        /// done and that no value register remains. Used only by GenerateConditionalJump.
        /// </summary>
        private void PushAttributes(bool bOptimizeJump, string stLabel, bool bJumpIfFalse)
        {
            Attributes a = new Attributes();
            a.OptimizeJump = bOptimizeJump;
            a.Label = stLabel;
            a.JumpIfFalse = bJumpIfFalse;
            m_stackAttributes.Push(a);
        }

        /// <summary>
        /// Used for the left side of a scalar assignment. Reg holds the right-hand value that the
        /// store reads from its level, and bIsStatement carries the enclosing context down so that
        /// x87 stores can pass it on to CodeStoreFPU.
        /// </summary>
        private void PushAttributes(Register Reg, bool bIsStatement)
        {
            Attributes a = new Attributes();
            a.Register = Reg;
            a.IsStatement = bIsStatement;
            m_stackAttributes.Push(a);
        }

        /// <summary>
        /// Marks the new level as a statement. It is used for expression statements and for the
        /// parameter assignments of calls, whose leftover registers are freed right after they are
        /// generated.
        /// </summary>
        private void PushAttributes(bool bIsStatement)
        {
            Attributes a = new Attributes();
            a.IsStatement = bIsStatement;
            m_stackAttributes.Push(a);
        }

        /// <summary>
        /// Returns null when the stack is empty, so any member access on it outside a Push/Pop pair
        /// throws. Every generator in this class relies on its caller having pushed a level first.
        /// Generate(ICompiledPOU) and GenerateTrySubroutine push the outermost level.
        /// </summary>
        private Attributes TopOfStack
        {
            get
            {
                if (m_stackAttributes.Count == 0)
                {
                    return null;
                }
                return m_stackAttributes.Peek() as Attributes;
            }
        }

        #endregion

        #region ICodegenerator3 Members

        /// <summary>
        /// Must run before Generate. It stores the adapter and scope and hands both to the CPU
        /// object together with this generator, so the CPU can emit code and resolve symbols on its
        /// own.
        /// </summary>
        public void Initialize(ICodeAdapter codeadapter, IScope scope)
        {
            m_codeadapter = codeadapter as ICodeAdapter4;
            m_scope = scope;
            m_cpu.Initialize(this, codeadapter, scope);
        }

        public void Setup(PELTELOR.ElreVia.Core.TargetSettings.ITargetSettings targetSettings)
        {
            if (targetSettings == null)
                return;
            // Assigned before any version check below, because every bVersion property returns
            // false while this field is null. The cast to ICompilerVersionManager6 leaves it null
            // if the system instance only implements an older interface.
            m_compman = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName) as ICompilerVersionManager6;
            m_cpu.bWindowsStackAllocation = targetSettings.GetBoolValue(CGConstants.TRG_WINDOWS_STACK_ALLOCATION,
                false);
            string stOperatingSystem = targetSettings.GetStringValue(CGConstants.TRG_OPERATING_SYSTEM, "" ).Trim();
            if (stOperatingSystem == "Linux")
            {
                m_cpu.bSystemVCallingConvention = true;
            }
            if (bVersionGreaterEqualV35200)
                m_bSSE2 = targetSettings.GetBoolValue(CGConstants.TRG_SSE2_UNIT,
                    true);
        }

        /// <summary>
        /// True if compiler version is at least 3.5.1.0
        /// </summary>
        public bool bVersionGreaterEqualV35100
        {
            get
            {
                if (m_compman == null)
                    return false;
                // Gates the exception info for calls (GenerateExceptionInfo) and the
                // intermediate-result query used before ROR (IsIntermediateResult).
                return m_compman.CompilerVersionGreaterEq(3, 5, 1, 0);
            }
        }

        /// <summary>
        /// True if compiler version is at least 3.5.2.0
        /// </summary>
        public bool bVersionGreaterEqualV35200
        {
            get
            {
                if (m_compman == null)
                    return false;
                // Gates the SSE2 unit: below this version Setup never reads the SSE2 setting, and
                // reals stay on the x87 FPU stack.
                return m_compman.CompilerVersionGreaterEq(3, 5, 2, 0);
            }
        }

        /// <summary>
        /// True if compiler version is at least 3.5.3.40
        /// </summary>
        public bool bVersionGreaterEqualV35340
        {
            get
            {
                if (m_compman == null)
                    return false;
                // Gates three behaviours: pointer minus pointer computed as LWORD, scalar-like
                // non-scalar results read as LWORD instead of DWORD, and reference results kept as
                // REFERENCE.
                return m_compman.CompilerVersionGreaterEq(3, 5, 3, 40);
            }
        }

        /// <summary>
        /// True if compiler version is at least 3.5.4.0
        /// </summary>
        public bool bVersionGreaterEqualV35400
        {
            get
            {
                if (m_compman == null)
                    return false;
                // Gates the new REAL to WSTRING library routine in the conversion lookup.
                return m_compman.CompilerVersionGreaterEq(3, 5, 4, 0);
            }
        }

        /// <summary>
        /// True if compiler version is at least 3.5.5.0
        /// </summary>
        public bool bVersionGreaterEqualV35500
        {
            get
            {
                if (m_compman == null)
                    return false;
                // Gates releasing the temporary result register right after allocation in
                // GenerateExternalWindowsCall.
                return m_compman.CompilerVersionGreaterEq(3, 5, 5, 0);
            }
        }

        /// <summary>
        /// No preparation is needed per generation run. Per-POU state (attribute stack, scratch
        /// offset, exit label) is reset at the start of Generate instead.
        /// </summary>
        public void StartGeneration()
        {
        }

        public void EndGeneration()
        {
        }

        /// <summary>
        /// x86-64 lays out multi-byte values little-endian, so this is always false.
        /// </summary>
        public bool MotorolaByteOrder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Generate code for POU
        /// </summary>
        /// <param name="cpou"> POU to generate code for.</param>
        /// <param name="bKeepCompileInformation"></param>
        public void Generate(ICompiledPOU cpou, bool bKeepCompileInformation)
        {
            // Each POU starts with an empty attribute stack. The assertion after the epilog checks
            // that the body left it empty again.
            m_stackAttributes.Clear();
            
            ISignature sign = Adapter.FindSignature(cpou.SignatureId);
            bool bMethod = cpou.GetFlag(CompiledPOUFlags.Method);

            m_nScratchOffset = 0;
            int nStackSize = 0;
            if (sign != null)
            {
                // The frame covers the callee area plus the POU's scratch area, and the scratch
                // area starts right after the callee area. Example: CalleeSize 40 and ScratchSize
                // 24 give a 64-byte frame, and m_nScratchOffset becomes 40. Without a signature
                // both stay zero.
                nStackSize = sign.CalleeSize + cpou.ScratchSize;
                m_nScratchOffset = sign.CalleeSize;
                // A C++-compatible or C++-external signature is generated with method prolog and
                // epilog, even when the POU's Method flag is not set.
                if (CPPCompatible(sign) || CPPExternal(sign))
                {
                    bMethod = true;
                }
            }
            m_stExitLabel = null;

            // Picks the first area, in the order GetAreasRecursive returns them, whose flags
            // include Variables. Its index is passed to the prolog, which can then set up the data
            // pointer for that area. If no area qualifies, iArea stays -1 and the assertion
            // reports it.
            int iArea = -1;
            IArea[] areas = Adapter.GetAreasRecursive();
            foreach (IArea area in areas)
            {
                if ((area.Flags & AreaFlags.Variables) != 0)
                {
                    iArea = area.Index;
                    break;
                }
            }
            Assert(iArea >= 0, "No data area defined");
            //Generate prolog
            m_cpu.GeneratePOUProlog(bMethod, nStackSize, sign, iArea);

            // Simulate parser stack: we have no instance calls expected so no handling needed!
            PushAttributes();

            // Generate method body
            Adapter.Generate(cpou.ParseTree);

            // Simulate parser stack: we have no instance calls expected so no handling needed!
            PopAttributes();

            //Generate epilog
            m_cpu.GeneratePOUEpilog(sign, bMethod, nStackSize);

            // Every level pushed while generating the body must have been popped. A leftover entry
            // would mean a generator left its level on the stack.
            Assert(m_stackAttributes.Count == 0, "Attributstack not clear!");

            // Generate the code itself with the cpu
            ICompiledCode3 code = m_cpu.GenerateCode(cpou);
            // The assembled code is attached to the POU. Without bKeepCompileInformation, the
            // listing entries (such as comments added through AppendComment) are cleared
            // afterwards.
            cpou.CompiledCode = code;
            if (!bKeepCompileInformation)
                code.ClearListEntries();
        }

        /// <summary>
        /// Generates a "try" subroutine
        /// </summary>
        /// <param name="cpou">Pou</param>
        /// <param name="seq">The "try" block</param>
        /// <remarks>
        /// <para>The generated subroutine (epilog and prolog) is automatically adapted
        /// to the real target processor.</para>
        /// </remarks>
        public void GenerateTrySubroutine(ICompiledPOU cpou, ISequenceStatement seq)
        {
            // to be on the safe side, we additionally define a line break point at start position
            // and step range continuing to the end
            m_cpu.DefineBreakpoint(seq);
            // Comment markers bracket the try body in the listing, so the try block can be found
            // among the surrounding code.
            AppendComment("Begin of TryBlock");
            // The CPU's try prolog and epilog surround the body. An attribute level is pushed in
            // between, so the statements inside find a top entry just as in a POU body generated
            // by Generate(ICompiledPOU).
            m_cpu.GenerateTryProlog();

            // Simulate parser stack: we have no instance calls expected so no handling needed!
            PushAttributes();

            // The sequence generator is called directly rather than through the adapter. Each
            // statement inside still gets its breakpoint, its register checks and the check for an
            // empty FPU stack.
            Generate(seq);

            // Simulate parser stack: we have no instance calls expected so no handling needed!
            PopAttributes();

            m_cpu.GenerateTryEpilog();
            AppendComment("End of TryBlock");
        }

        /// <summary>
        /// Puts the frame pointer onto the top of the stack (pushes it).
        /// </summary>
        public void GenerateFramePointer()
        {
            // The frame pointer is copied into a newly allocated general register instead of being
            // handed out itself. The consumer can then free the result like any other value
            // without releasing the frame pointer.
            Register Reg = m_cpu.AllocateRegister(false);
            m_cpu.CodeMove(m_cpu.FramePointer, Reg, TypeClass.POINTER);
            this.TopOfStack.Register = Reg;
        }

        /// <summary>
        /// Pushes constant onto the stack
        /// </summary>
        /// <param name="literalexp">constant</param>
        public void GenerateLiteral(ILiteralExpression literalexp)
        {
            // The class comes from the dereferenced type, so a literal typed as a reference to a
            // value is loaded as that value's class.
            LoadLiteral(literalexp.LiteralValue, literalexp.Type.DeRefType.Class);
            return;
        }

        /// <summary>
        /// A variable known to be constant is loaded as its literal value; no memory access is
        /// emitted.
        /// </summary>
        public void GenerateVarConstant(IVariableExpression varexp, ILiteralValue literal)
        {
            LoadLiteral(literal, varexp.Type.DeRefType.Class);
        }

        /// <summary>
        /// Helper function to push a literal value into a(new created) register and define it as current top of stack register
        /// </summary>
        /// <param name="literal">The literal value</param>
        private void LoadLiteral(ILiteralValue literal, TypeClass tc)
        {
            // A literal is a leaf, so its level must still be empty. A register already present
            // would be overwritten and lost.
            Assert(TopOfStack.Register == null, "Register already allocated");
            // When SSE2 is off, a real literal gets no register: Reg stays null, is passed to
            // CodeLoadConstant as null, and TopOfStack.Register remains null. A null register is
            // how FPU-stack values are represented throughout this class. Integers, and reals with
            // SSE2 on, get a fresh register of the matching kind.
            bool bReal = Adapter.IsReal(tc);
            Register Reg = null;
            //SSE2 support
            if (!bReal || bSSE2)
            {
                Reg = m_cpu.AllocateRegister(bReal);
                TopOfStack.Register = Reg;
            }

            switch (literal.KindOf)
            {
                // TRUE is loaded as 1 and FALSE as 0, always with DWORD width whatever tc says.
                case KindOfLiteral.Boolean:
                    byte bConstant = 0;
                    if (literal.Bool)
                        bConstant = 1;
                    m_cpu.CodeLoadConstant((ulong)bConstant, Reg, TypeClass.DWORD);
                    break;
                case KindOfLiteral.SignedLong:
                    // A signed value is handed over as its two's-complement bit pattern, for
                    // example -1 becomes 0xFFFFFFFFFFFFFFFF. tc tells the CPU how wide the load
                    // is.
                    m_cpu.CodeLoadConstant((ulong)literal.SignedLong, Reg, tc);
                    break;
                case KindOfLiteral.UnsignedLong:
                    m_cpu.CodeLoadConstant(literal.UnsignedLong, Reg, tc);
                    break;
                case KindOfLiteral.String:
                    m_cpu.CodeLoadConstant(literal.String, Reg, tc);
                    break;
                case KindOfLiteral.Float:
                    m_cpu.CodeLoadConstant(literal.Float, Reg, tc);
                    break;
                // Any other literal kind only raises the assertion; no load is emitted.
                default:
                    Assert(false, "Unknown literal!");
                    break;
            }
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Evaluates an array index into a register before the base is known and returns the
        /// element size as the scale. With no index info or no index expression, RegIndex is null
        /// and nScale is 0, and the access becomes a plain base-plus-offset access. Example: an
        /// index i over 4-byte elements yields RegIndex = i and nScale = 4, so the address becomes
        /// base + i*4 + offset.
        /// </summary>
        private void HandleIndexPreLoad(IIndexInfo indexinfo, IAccessMode am, out Register RegIndex, out int nScale)
        {
            RegIndex = null;
            nScale = 0;
            IExpression exp = null;
            if (indexinfo != null)
            {
                exp = indexinfo.IndexExpression;
                nScale = indexinfo.BaseSize;
            }
            if (exp != null)
            {
                PushAttributes();
                Adapter.Generate(exp);
                // The index register outlives the pop. The caller owns it and frees it through
                // HandleIndexPostLoad after the memory access.
                RegIndex = TopOfStack.Register;
                PopAttributes();
            }
        }

        /// <summary>
        /// Frees only what HandleIndexPreLoad allocated: both test for index info that has an index
        /// expression. The two must therefore be called with the same indexinfo, or a register is
        /// freed twice or never.
        /// </summary>
        private void HandleIndexPostLoad(IIndexInfo indexinfo, Register RegIndex)
        {
            if (indexinfo != null && indexinfo.IndexExpression != null)
            {
                Assert(RegIndex != null, "No index register!");
                m_cpu.FreeRegister(RegIndex);
            }
        }

        /// <summary>
        /// A direct address is treated as an absolute variable without an index and without a
        /// variable expression, so all access modes behave the same as for area-based variables.
        /// </summary>
        public void GenerateDirectAddress(IAddressExpression addr, int iArea, int nAddress, ICompiledType ctype, int nTypeSize, IAccessMode am)
        {
            GenerateVarAbsolut(null, iArea, nAddress, null, ctype, nTypeSize, am);
        }

        /// <summary>
        /// Area-based access. The base register is the CPU's global data pointer for iArea, and
        /// nAddress is the byte offset within that area. The access mode selects one of four
        /// shapes: load the address, load the value, store the value found on TopOfStack, or the
        /// guarded store used by the Reset/AdrOf2 modes. An index register, if any, is added scaled
        /// by the element size.
        /// </summary>
        public void GenerateVarAbsolut(IVariableExpression varexp, int iArea, int nAddress, IIndexInfo indexinfo, ICompiledType ctype, int nTypeSize, IAccessMode am)
        {
            Register RegIndex = null;
            int nScale = 0;
            // Generate index code
            HandleIndexPreLoad(indexinfo, am, out RegIndex, out nScale);

            // Generate variable code
            Register RegBase = m_cpu.GetGlobalDataPointer(iArea);
            bool bReal = Adapter.IsReal(ctype.Class);
            if (am.GetAccessMode(AccessModeFlags.Get))
            {
                // Get together with AdrOf yields the address itself (base + index*scale + offset)
                // in a new general register instead of the value stored there.
                if (am.GetAccessMode(AccessModeFlags.AdrOf))
                {
                    TopOfStack.Register = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadAddress(RegBase, RegIndex, nAddress, TopOfStack.Register, nScale);
                }
                else if (bReal && !bSSE2)
                    m_cpu.CodeLoadFPU(ctype.Class, RegBase, RegIndex, nAddress, nScale);
                else
                {
                    // With SSE2 a real value is loaded into a new XMM register; integers are
                    // loaded into a new general register. The register becomes this level's
                    // result.
                    TopOfStack.Register = m_cpu.AllocateRegister(bReal);
                    m_cpu.CodeLoad(ctype.Class, RegBase, RegIndex, nAddress, TopOfStack.Register, nScale);
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Set))
            {
                // An x87 store takes its value from the FPU stack, so the level must not carry a
                // register. The statement flag is handed on to CodeStoreFPU.
                if (bReal && !bSSE2)
                {
                    Assert(TopOfStack.Register == null, "Invalid register usage");
                    m_cpu.CodeStoreFPU(ctype.Class, RegBase, RegIndex, nAddress, nScale, IsStatement());
                }
                else
                {
                    // The value to store was placed on this level by the assignment through
                    // PushAttributes(Reg, ...). It is not freed here, because the assignment
                    // passes the same register upward as its own value.
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nAddress, TopOfStack.Register, nScale);
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Reset) || am.GetAccessMode(AccessModeFlags.AdrOf2))
            {
                // Guarded store: if the value on this level is zero, the jump skips the store.
                // Reset writes that value (so a non-zero one) and AdrOf2 writes zero. Example:
                // value 1 with Reset stores 1, value 1 with AdrOf2 stores 0, and value 0 stores
                // nothing in either mode. Each guard gets its own unique label.
                string stLabel = Adapter.MakeUniqueLabel("SETRESET_END");
                m_cpu.CodeJump(Operator.EQ, ctype.Class,
                    TopOfStack.Register, 0, stLabel);
                if (am.GetAccessMode(AccessModeFlags.Reset))
                {
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nAddress,
                        TopOfStack.Register, nScale);
                }
                else
                {
                    // store ZERO
                    Register RegConst = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadConstant(0, RegConst, TypeClass.DWORD);
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nAddress, RegConst, nScale);
                    m_cpu.FreeRegister(RegConst);
                }
                m_cpu.DefineLabel(stLabel);
            }
            else
            {
                // Any other mode only raises the assertion. The index register is still freed
                // below.
                Assert(false, "AccessMode not defined!");
            }
            // Free register
            HandleIndexPostLoad(indexinfo, RegIndex);
        }

        /// <summary>
        /// Same four access shapes as the absolute case, but addressed relative to the frame
        /// pointer, or to the stack pointer when OffsetBuiltIn is set in the access mode. nOffset
        /// is the byte offset from that pointer.
        /// </summary>
        public void GenerateVarRelative(IVariableExpression varexp, int nOffset,
            IIndexInfo indexinfo, ICompiledType ctype, int nTypeSize, IAccessMode am)
        {
            Register RegIndex = null;
            int nScale = 0;
            bool bReal = Adapter.IsReal(ctype.Class);

            Register RegBase = m_cpu.FramePointer;
            // Generate index code
            HandleIndexPreLoad(indexinfo, am, out RegIndex, out nScale);
            // The index is evaluated before the base register is chosen. Choosing the stack
            // pointer only changes which register is addressed and emits no code.
            if (am.GetAccessMode(AccessModeFlags.OffsetBuiltIn))
            {
                RegBase = m_cpu.StackPointer;
            }
            // Generate variable code
            if (am.GetAccessMode(AccessModeFlags.Get))
            {
                if (am.GetAccessMode(AccessModeFlags.AdrOf))
                {
                    TopOfStack.Register = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadAddress(RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
                }
                else if (bReal && !bSSE2)
                    m_cpu.CodeLoadFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale);
                else
                {
                    TopOfStack.Register = m_cpu.AllocateRegister(bReal);
                    m_cpu.CodeLoad(ctype.Class, RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Set))
            {
                if (bReal && !bSSE2)
                {
                    Assert(TopOfStack.Register == null, "Invalid register usage");
                    m_cpu.CodeStoreFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale, IsStatement());
                }
                else
                {
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Reset) || am.GetAccessMode(AccessModeFlags.AdrOf2))
            {
                string stLabel = Adapter.MakeUniqueLabel("SETRESET_END");
                m_cpu.CodeJump(Operator.EQ, ctype.Class,
                    TopOfStack.Register, 0, stLabel);
                if (am.GetAccessMode(AccessModeFlags.Reset))
                {
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset,
                        TopOfStack.Register, nScale);
                }
                else
                {
                    // store ZERO
                    Register RegConst = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadConstant(0, RegConst, TypeClass.DWORD);
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, RegConst, nScale);
                    m_cpu.FreeRegister(RegConst);
                }
                m_cpu.DefineLabel(stLabel);
            }
            else
            {
                Assert(false, "AccessMode not defined!");
            }
            // Free register
            HandleIndexPostLoad(indexinfo, RegIndex);
        }

        /// <summary>
        /// Loads data(this is a instance input var, output var or inout var) and pushes it to the stack.
        /// </summary>
        /// <param name="deref">CallInstanceAccess-expression</param>
        /// <param name="nOffset">Offset to data</param>
        /// <param name="ctype">Type of data</param>
        /// <returns>always true</returns>
        public bool GenerateInstanceAccess(IDeRefAccessExpression deref, int nOffset, IIndexInfo indexinfo, ICompiledType ctype, IAccessMode am)
        {
            Register RegIndex = null;
            int nScale = 0;
            // Generate index code
            HandleIndexPreLoad(indexinfo, am, out RegIndex, out nScale);

            // The base is the instance pointer register, so nOffset addresses data within the
            // current instance rather than within the frame or a data area.
            Register RegBase = m_cpu.InstancePointer;
            bool bReal = Adapter.IsReal(ctype.Class);

            // Generate variable code
            if (am.GetAccessMode(AccessModeFlags.AdrOfMask))
            {
                // Unlike the variable accessors, any address flag (AdrOfMask) is tested before
                // Get. An address request therefore takes precedence over a value request and
                // always yields a new general register.
                Register RegTemp = m_cpu.AllocateRegister(false);
                m_cpu.CodeLoadAddress(RegBase, RegIndex, nOffset, RegTemp, nScale);
                // keep register on stack
                this.TopOfStack.Register = RegTemp;
            }
            else if (am.GetAccessMode(AccessModeFlags.Get))
            {
                if (bReal && !bSSE2)
                    m_cpu.CodeLoadFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale);
                else
                {
                    Register RegTemp = m_cpu.AllocateRegister(bReal);
                    m_cpu.CodeLoad(ctype.Class, RegBase, RegIndex, nOffset, RegTemp, nScale);
                    this.TopOfStack.Register = RegTemp;
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Set))
            {
                if (bReal && !bSSE2)
                {
                    Assert(TopOfStack.Register == null, "Invalid register usage");
                    m_cpu.CodeStoreFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale, IsStatement());
                }
                else
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
            }
            else if (am.GetAccessMode(AccessModeFlags.Reset) || am.GetAccessMode(AccessModeFlags.AdrOf2))
            {
                string stLabel = Adapter.MakeUniqueLabel("SETRESET_END");
                m_cpu.CodeJump(Operator.EQ, ctype.Class,
                    TopOfStack.Register, 0, stLabel);
                if (am.GetAccessMode(AccessModeFlags.Reset))
                {
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset,
                        TopOfStack.Register, nScale);
                }
                else
                {
                    // store ZERO
                    Register RegConst = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadConstant(0, RegConst, TypeClass.DWORD);
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, RegConst, nScale);
                    m_cpu.FreeRegister(RegConst);
                }
                m_cpu.DefineLabel(stLabel);
            }
            else
            {
                Assert(false, "AccessMode not defined!");
            }
            // Free register
            HandleIndexPostLoad(indexinfo, RegIndex);
            // Always returns true; an undefined access mode only raises the assertion.
            return true;
        }

        /// <summary>
        /// Generates code for 'deref' expression and wraps it with an offset
        /// </summary>
        /// <param name="deref">deref expression to create code for</param>
        /// <param name="nOffset">offset</param>
        /// <param name="indexinfo">index info</param>
        /// <param name="ctype">type of symbol</param>
        /// <param name="am">access mode</param>
        public bool Generate(IDeRefAccessExpression deref, int nOffset, IIndexInfo indexinfo, ICompiledType ctype, IAccessMode am)
        {
            // The index is evaluated first and stays in a register while the pointer expression is
            // generated. Both are then live for the single memory access that combines them.
            Register RegIndex = null;
            int nScale = 0;
            // Generate index code
            HandleIndexPreLoad(indexinfo, am, out RegIndex, out nScale);
            //build code for left part of dereference expr
            PushAttributes();
            // The pointer base is itself an expression and is generated on its own level. The
            // register it leaves is the base of the access and is owned, and later freed, by this
            // method.
            Adapter.Generate(deref.Base);
            Register RegBase = TopOfStack.Register;
            PopAttributes();

            // Generate variable code
            if (am.GetAccessMode(AccessModeFlags.AdrOfMask))
            {
                // Address request: result = base + index*scale + offset in a new register. Base
                // and index are freed at once, and the method returns early, skipping the shared
                // cleanup at the end.
                Register RegTemp = m_cpu.AllocateRegister(false);
                m_cpu.CodeLoadAddress(RegBase, RegIndex, nOffset, RegTemp, nScale);
                // free base register
                m_cpu.FreeRegister(RegBase);
                // Free Index Register and require Offsetregister on stack
                HandleIndexPostLoad(indexinfo, RegIndex);
                this.TopOfStack.Register = RegTemp;
                return true;
            }
            // The real check comes only after the address case, because an address is always held
            // in a general register whatever the pointed-to type is.
            bool bReal = Adapter.IsReal(ctype.Class);
            if (am.GetAccessMode(AccessModeFlags.Get))
            {
                if (bReal && !bSSE2)
                    m_cpu.CodeLoadFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale);
                else
                {
                    this.TopOfStack.Register = m_cpu.AllocateRegister(bReal);
                    m_cpu.CodeLoad(ctype.Class, RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
                }
            }
            else if (am.GetAccessMode(AccessModeFlags.Set))
            {
                if (bReal && !bSSE2)
                {
                    Assert(TopOfStack.Register == null, "Invalid register usage");
                    m_cpu.CodeStoreFPU(ctype.Class, RegBase, RegIndex, nOffset, nScale, IsStatement());
                }
                else
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, TopOfStack.Register, nScale);
            }
            else if (am.GetAccessMode(AccessModeFlags.Reset) || am.GetAccessMode(AccessModeFlags.AdrOf2))
            {
                string stLabel = Adapter.MakeUniqueLabel("SETRESET_END");
                m_cpu.CodeJump(Operator.EQ, ctype.Class,
                    TopOfStack.Register, 0, stLabel);
                if (am.GetAccessMode(AccessModeFlags.Reset))
                {
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset,
                        TopOfStack.Register, nScale);
                }
                else
                {
                    // store ZERO
                    Register RegConst = m_cpu.AllocateRegister(false);
                    m_cpu.CodeLoadConstant(0, RegConst, TypeClass.DWORD);
                    m_cpu.CodeStore(ctype.Class, RegBase, RegIndex, nOffset, RegConst, nScale);
                    m_cpu.FreeRegister(RegConst);
                }
                m_cpu.DefineLabel(stLabel);
            }
            else
            {
                Assert(false, "AccessMode not defined!");
            }
            // Free register
            HandleIndexPostLoad(indexinfo, RegIndex);

            // The pointer register is freed last, after the load or store has used it as the base.
            m_cpu.FreeRegister(RegBase);

            return true;
        }

        /// <summary>
        /// Generates access code for single boolean variable in a byte(BIT variable)
        /// </summary>
        /// <param name="varexp"></param>
        /// <param name="am"></param>
        public void GenerateBitAccess(IExpression varexp, ICompiledType ctype, IAccessMode am, int nBitNr)
        {
            // Maps the access mode to a bit operation. The checks run in the order Reset, AdrOf2,
            // Set, Get, so a mode carrying several of these flags takes the first match.
            Access access = Access.None;
            // decide which bit operation we need
            if (am.GetAccessMode(AccessModeFlags.Reset))
            {
                access = Access.BitReset;
            }
            else if (am.GetAccessMode(AccessModeFlags.AdrOf2))
            {
                access = Access.BitAdrOf;
            }
            else if (am.GetAccessMode(AccessModeFlags.Set))
            {
                access = Access.BitSet;
            }
            else if (am.GetAccessMode(AccessModeFlags.Get))
            {
                access = Access.BitGet;
            }
            else
            {
                Assert(false, "Bit access mode?");
            }
            // take the value to be set from the stack
            Register ValueRegister = null;
            // For the three writing operations, the value arrives on the current level from the
            // parent. It is taken before the byte's address is generated on a new level.
            if (access == Access.BitSet || access == Access.BitReset
                || access == Access.BitAdrOf)
            {
                ValueRegister = this.TopOfStack.Register;
            }

            // Forces the variable to be generated as an address access, so Reg below holds the
            // address of the byte containing the bit rather than the byte's value.
            OverwriteAccessMode(varexp, AccessModeFlags.AdrOfMask);
            PushAttributes();
            Adapter.Generate(varexp);
            Register Reg = this.TopOfStack.Register;
            PopAttributes();
            // For a read, the address register is passed as both the value register and the
            // address register of CodeBitAccess.
            if (access == Access.BitGet)
            {
                ValueRegister = Reg;
            }
            m_cpu.CodeBitAccess(ValueRegister, Reg, access, nBitNr);

            if (access == Access.BitSet || access == Access.BitReset
                || access == Access.BitAdrOf)
            {
                // For writes the address register is no longer needed and is freed. For a read it
                // is the result register and must stay allocated.
                m_cpu.FreeRegister(Reg);
            }
            // The level ends up holding the value register: the written value for writes and the
            // read result for reads.
            this.TopOfStack.Register = ValueRegister;

            return;
        }

        #endregion

        #region Statements

        /// <summary>
        /// Returns a fixed 16 (0x10); ParameterDisplacement below returns 0.
        /// </summary>
        public int StackDisplacement
        {
            get
            {
                return 0x10;
            }
        }

        public int ParameterDisplacement
        {
            get
            {
                return 0x0;
            }
        }

        /// <summary>
        /// Generates a condition and jumps to stLabel when it is true (bJumpIfFalse false) or when
        /// it is false (bJumpIfFalse true). The condition is generated with OptimizeJump set. A
        /// comparison or short-circuit operator that can branch directly emits the jump itself and
        /// clears Label, and this method then returns without further code. Otherwise the condition
        /// has left a 0/1 register, which is compared against zero here.
        /// </summary>
        private void GenerateConditionalJump(IExpression exprCond, string stLabel, bool bJumpIfFalse)
        {
            PushAttributes(true, stLabel, bJumpIfFalse);
            Adapter.Generate(exprCond);
            Register Reg = TopOfStack.Register;
            string stRealLabel = TopOfStack.Label;
            PopAttributes();
            if (stRealLabel == null)
            {
                // jump already generated by the condition
                return;
            }
            // The condition must not have replaced the label with a different one. If it kept the
            // label, it produced a value register instead of a jump.
            Assert(stRealLabel == stLabel, "Label redefined");
            Assert(Reg != null, "Condition register not defined!");
            // Example: for WHILE x > 0 with bJumpIfFalse true, a condition that produced a
            // register yields 1 or 0. The comparison EQ 0 jumps to the end label when the register
            // holds 0.
            if (bJumpIfFalse == false)
            {
                m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg, 0, stLabel);
            }
            else
            {
                m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg, 0, stLabel);
            }
            // The register is freed only in this fallback path; in the direct-jump path the
            // comparison has already freed its own registers.
            m_cpu.FreeRegister(Reg);
        }

        /// <summary>
        /// AND_THEN/OR_ELSE evaluation: the second operand is generated on a path that runs only
        /// when the first operand does not decide the result. Result and both operands must be BOOL
        /// or BIT; any other combination asserts and emits nothing.
        /// </summary>
        private void GenerateShortCircuit(IOperatorExpression op, ICompiledType type)
        {
            TypeClass tcOperator = type.Class;
            TypeClass tcOperand0 = op.Operands[0].Type.DeRefType.Class;
            TypeClass tcOperand1 = op.Operands[1].Type.DeRefType.Class;
            if ((tcOperator != TypeClass.BOOL && tcOperator != TypeClass.BIT)
                || (tcOperand0 != TypeClass.BOOL && tcOperand0 != TypeClass.BIT)
                || (tcOperand1 != TypeClass.BOOL && tcOperand1 != TypeClass.BIT))
            {
                Assert(false, "Invalid type for short-circuit evaluation");
                return;
            }
            switch (op.Code)
            {
                case Operator.ShortCircuitAnd:
                    {
                        // first operand
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();
                        // conditional jump
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        string stLabelNext = Adapter.MakeUniqueLabel("ShortCircuit");
                        // Jump mode with jump-if-false: a false first operand jumps straight to
                        // the parent's target. Jump mode with jump-if-true: a false first operand
                        // makes the whole AND false, so it jumps to the local next label and no
                        // jump to the target happens.
                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            if (TopOfStack.JumpIfFalse)
                            {
                                m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg, 0, TopOfStack.Label);
                            }
                            else
                            {
                                m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg, 0, stLabelNext);
                            }
                        }
                        else
                        {
                            // Value mode: a false first operand skips the second operand and
                            // leaves Reg, which holds 0, as the result.
                            m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg, 0, stLabelNext);
                        }
                        // second operand
                        PushAttributes();
                        Adapter.Generate(op.Operands[1]);
                        Register Reg2 = TopOfStack.Register;
                        PopAttributes();
                        // conditional jump
                        if (bOptimizeJump)
                        {
                            // Second operand in jump mode. Jump-if-false jumps when it is false.
                            // Jump-if-true jumps when it is true, and the local label for a false
                            // first operand is defined right after that jump, so both false cases
                            // fall through.
                            if (TopOfStack.JumpIfFalse)
                            {
                                m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg2, 0, TopOfStack.Label);
                            }
                            else
                            {
                                m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg2, 0, TopOfStack.Label);
                                m_cpu.DefineLabel(stLabelNext);
                            }
                            // Clearing Label tells GenerateConditionalJump that the jump has
                            // already been emitted. Clearing Register keeps anyone from freeing a
                            // register twice, since both operand registers are freed here.
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            m_cpu.FreeRegister(Reg);
                            m_cpu.FreeRegister(Reg2);
                        }
                        else
                        {
                            // Value mode: on the fall-through path the second operand's value is
                            // copied into Reg. On the skip path Reg keeps the false first value.
                            // Example: A=1, B=0 gives 0; A=0 jumps with Reg already 0.
                            m_cpu.CodeMove(Reg2, Reg, TypeClass.BOOL);
                            m_cpu.DefineLabel(stLabelNext);
                            m_cpu.FreeRegister(Reg2);
                            TopOfStack.Register = Reg;
                        }
                        break;
                    }
                // Mirror of AND: a true first operand decides the result, so the jumps test NE 0
                // where AND tests EQ 0.
                case Operator.ShortCircuitOr:
                    {
                        // first operand
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();
                        // conditional jump
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        string stLabelNext = Adapter.MakeUniqueLabel("ShortCircuit");
                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            // Jump-if-false: a true first operand makes the OR true, so it skips
                            // past the false test to the local label. Jump-if-true: a true first
                            // operand jumps straight to the parent's target.
                            if (TopOfStack.JumpIfFalse)
                            {
                                m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg, 0, stLabelNext);
                            }
                            else
                            {
                                m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg, 0, TopOfStack.Label);
                            }
                        }
                        else
                        {
                            m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg, 0, stLabelNext);
                        }
                        // second operand
                        PushAttributes();
                        Adapter.Generate(op.Operands[1]);
                        Register Reg2 = TopOfStack.Register;
                        PopAttributes();
                        // conditional jump
                        if (bOptimizeJump)
                        {
                            // Second operand in jump mode: with jump-if-false a false value jumps
                            // to the target, and the label reached by a true first operand
                            // follows. With jump-if-true a true value jumps to the target.
                            if (TopOfStack.JumpIfFalse)
                            {
                                m_cpu.CodeJump(Operator.EQ, TypeClass.BOOL, Reg2, 0, TopOfStack.Label);
                                m_cpu.DefineLabel(stLabelNext);
                            }
                            else
                            {
                                m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, Reg2, 0, TopOfStack.Label);
                            }
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            m_cpu.FreeRegister(Reg);
                            m_cpu.FreeRegister(Reg2);
                        }
                        else
                        {
                            // Value mode: A=1 jumps to the next label with Reg still 1; A=0 falls
                            // through and copies B into Reg, so the result is B.
                            m_cpu.CodeMove(Reg2, Reg, TypeClass.BOOL);
                            m_cpu.DefineLabel(stLabelNext);
                            m_cpu.FreeRegister(Reg2);
                            TopOfStack.Register = Reg;
                        }
                        break;
                    }
                default:
                    Assert(false, "Invalid operator for short-circuit evaluation");
                    break;
            }
        }

        /// <summary>
        /// Frees a result register that nobody consumed, such as the value of an assignment used as
        /// a statement or the result of a call whose value is ignored. Clearing it makes a second
        /// call harmless.
        /// </summary>
        private void FreeLeftOverRegister()
        {
            if(TopOfStack.Register != null)
            {
                m_cpu.FreeRegister(TopOfStack.Register);
                TopOfStack.Register = null;
            }
        }

        /// <summary>
        /// Helper function to append a line to the code list.
        /// </summary>
        /// <param name="stComment">comment</param>
        private void AppendComment(string stComment)
        {
            // Surrounding whitespace is trimmed, so listing comments built from source text start
            // and end flush.
            stComment = stComment.Trim();
            m_cpu.AppendComment(stComment);
        }

        #endregion

        #region statements

        /// <summary>
        /// Generate code for call instance access expression
        /// </summary>
        /// <param name="callinstexp">call instance access expression to generate code for</param>
        /// <remarks>
        /// <para>call instance access expressions are expressions of the form
        /// Instance^();</para>
        /// <para>Generated code puts a pointer to the called instance on the top of 
        /// the register stack.</para>
        /// </remarks>
        public void GenerateCallInstanceAccess(ICallInstanceExpression callinstexp)
        {
            // An instance call expression is visited twice. As the left side of the instance
            // assignment, the register that already holds the instance pointer is recorded in the
            // expression's intermediate location. Later, as a read, that recorded register is
            // copied into a fresh one for the consumer. The recorded register itself stays owned
            // by GenerateCall2, which frees it after the call.
            if (callinstexp.WriteAccess)
            {
                // code was created earlier while parsing the assignment expression
                // just remember the register so we can later restore it!
                Assert(TopOfStack.Register != null, "No register allocated");
                callinstexp.IntermediateValueLocation.ValueLocation = this.TopOfStack.Register;
            }
            else
            {
                // Copying instead of handing over the stored register lets the consumer free its
                // copy while the original stays valid for further reads during the same call.
                Register RegTemp = m_cpu.AllocateRegister(false);
                m_cpu.CodeMove((Register)callinstexp.IntermediateValueLocation.ValueLocation,
                    RegTemp, TypeClass.POINTER);
                m_cpu.Assert(TopOfStack.Register == null, "Register already allocated");
                this.TopOfStack.Register = RegTemp;
            }
        }

        /// <summary>
        /// Generates code for a call
        /// </summary>
        /// <param name="call">call expression to generate code for</param>
        /// <param name="signToCall">signature of the call target(e.g. function)</param>
        public void GenerateCall2(ICallExpression call, ISignature signToCall,
            KindOfCall calltype, IExpression expCallTarget, IAssignmentExpression expInstanceAssignment)
        {
            // Without an instance assignment, or for a call by plain identifier, the ordinary call
            // path in GenerateCall is used.
            if (expInstanceAssignment == null || calltype == KindOfCall.Identifier)
            {
                GenerateCall(call, signToCall, calltype, expCallTarget);
                return;
            }
            // Call-Disassemble-Support
            if (m_bDisassemble)
            {
                // The call's source text appears in the listing before its code.
                string stDisasText = call.ToString();
                AppendComment(stDisasText);
            }

            // Conditonal executed call
            string stRealLabel = null;
            // A call with a condition is wrapped like an IF: a false condition jumps to
            // stRealLabel. That label is defined at the very end, after the instance register has
            // been freed, so a skipped call runs none of this code.
            if (call.Condition != null)
            {
                stRealLabel = Adapter.MakeUniqueLabel(Adapter.GetOperatorText(Operator.IfThen));
                GenerateConditionalJump(call.Condition, stRealLabel, true);
            }

            bool bCalleeIsPointer = signToCall.GetFlag(SignatureFlag.Pointer);
            bool bUseExceptionInfo = GenerateExceptionInfo(signToCall);

            // ************ Store Name of instance variable in temporary register
            // genCode for assignexpression
            PushAttributes();
            // The instance assignment is generated first, so the instance pointer sits in a
            // register before any parameter is copied. GenerateCallInstanceAccess records that
            // register on the assignment's left side, where it is read back below.
            Adapter.Generate(expInstanceAssignment);
            ICallInstanceExpression varexp = expInstanceAssignment.LValue as ICallInstanceExpression;
            // Remember the temporary register holding the instance, it is freed after the call
            Register regTempReg = (Register)varexp.IntermediateValueLocation.ValueLocation;
            PopAttributes();

            switch (calltype)
            {
                case KindOfCall.Indirect:
                case KindOfCall.Instance:
                case KindOfCall.Method:

                    // C++-compatible or C++-external targets are called with the Windows
                    // convention in GenerateExternalWindowsCall instead of the internal stack
                    // layout.
                    if (CPPCompatible(signToCall) || CPPExternal(signToCall))
                    {
                        GenerateExternalWindowsCall(call, signToCall, calltype, expCallTarget);
                    }
                    else
                    {
                        // Allocate stack space for local variables AND RETURN-Values
                        // get stacksize and save it!!
                        int nStackSizeTemp = signToCall.Size;

                        // allocate stack space for FPU registers
                        int nFpuRegs = 0;
                        // A live real value would be clobbered by the callee, so an 8-byte save
                        // slot per live value is reserved after the signature area: one per used
                        // XMM register with SSE2, or one per FPU stack entry without it. Example:
                        // Size 48 and two live XMM registers allocate 64 bytes, with slots at 48
                        // and 56.
                        if (bSSE2)
                        {
                            nFpuRegs = m_cpu.RegMan.UsedXMMRegisterCount;
                        }
                        else
                        {
                            nFpuRegs = m_cpu.FPUEntries;
                        }
                        int nFPUSaveLen = 0;
                        if (nFpuRegs > 0)
                        {
                            nFPUSaveLen = nFpuRegs * 8;
                            nStackSizeTemp += nFPUSaveLen;
                        }

                        // allocate stack space for input and output parameters
                        m_cpu.CodeAllocateStack(nStackSizeTemp);
                        // Only the extra save bytes are reported to the CPU's code-generator stack
                        // count; the same amount is subtracted after the restore.
                        m_cpu.RecordCodeGenStack(nFPUSaveLen);

                        //***** save purgable registers on stack
                        int nStackPos = signToCall.Size;

                        // XMM registers are saved in list order to increasing offsets. The restore
                        // walks the same list in the same order, so each value returns to its own
                        // register.
                        if (bSSE2)
                        {
                            List<Register> RegList = m_cpu.RegMan.XMMRegisters;
                            foreach (Register r in RegList)
                            {
                                if (r.Used)
                                {
                                    m_cpu.CodeStore(TypeClass.LREAL, m_cpu.StackPointer, null,
                                        nStackPos, r, -1);
                                    nStackPos += 8;
                                }
                            }
                        }
                        else
                        {
                            // The x87 entries are stored one after another to increasing offsets,
                            // with true passed as the last argument of CodeStoreFPU. The restore
                            // below reads the slots from the highest offset downward, the reverse
                            // of this order.
                            for (int i = 0; i < nFpuRegs; i++)
                            {
                                m_cpu.CodeStoreFPU(TypeClass.LREAL, m_cpu.StackPointer, null,
                                    nStackPos, -1, true);
                                nStackPos += 8;
                            }
                        }

                        //****** copy inparams
                        for (int i = 0; i < call.InputAssigns.Length; ++i)
                        {
                            // Each input assignment writes one argument into the allocated stack
                            // area and is generated as a statement. Any register it leaves is
                            // freed at once.
                            PushAttributes(true);
                            Adapter.Generate(call.InputAssigns[i]);
                            FreeLeftOverRegister();
                            PopAttributes();
                        }

                        //***** call the function, by fetching the address and emitting call register code
                        PushAttributes();
                        // The call target is generated only after all arguments are written, so
                        // its register is not held while the arguments are evaluated.
                        Adapter.Generate(expCallTarget);
                        Register CalleeReg = TopOfStack.Register;
                        PopAttributes();

                        // Whether the callee is a pointer and whether exception info is used both
                        // come from the signature. The breakpoint is attached directly after the
                        // call instruction.
                        m_cpu.CodeCall(CalleeReg, bCalleeIsPointer, bUseExceptionInfo);
                        // define breakpoint
                        m_cpu.DefineBreakpoint(call);

                        m_cpu.FreeRegister(CalleeReg);


                        //******* restore FPU registers
                        if (nFpuRegs > 0)
                        {
                            if (bSSE2)
                            {
                                //***** restore registers from stack
                                nStackPos = signToCall.Size;
                                // the used registers are restored in the same order they were saved
                                Assert(nFpuRegs == m_cpu.RegMan.UsedXMMRegisterCount, "SSE register not OK");
                                List<Register> RegList = m_cpu.RegMan.XMMRegisters;

                                foreach (Register r in RegList)
                                {
                                    if (r.Used)
                                    {
                                        m_cpu.CodeLoad(TypeClass.LREAL, m_cpu.StackPointer, null,
                                            nStackPos, r, -1);
                                        nStackPos += 8;
                                    }
                                }
                            }
                            else
                            {
                                // x87 restore starts at the last slot. Example: Size 48 and two
                                // entries load from 56 and then from 48, reversing the save order.
                                nStackPos = nStackSizeTemp - 8;
                                for (int i = 0; i < nFpuRegs; i++)
                                {
                                    m_cpu.CodeLoadFPU(TypeClass.LREAL, m_cpu.StackPointer, null,
                                        nStackPos, -1);
                                    nStackPos -= 8;
                                }
                            }
                            // Undoes the earlier RecordCodeGenStack, so the CPU's count is back to
                            // its value before the call.
                            m_cpu.RecordCodeGenStack(-nFPUSaveLen);
                        }

                        //****** restore outparams
                        for (int i = 0; i < call.OutputAssigns.Length; ++i)
                        {
                            // Outputs are read while the argument area is still allocated, because
                            // they are copied out of it.
                            PushAttributes(true);
                            Adapter.Generate(call.OutputAssigns[i]);
                            FreeLeftOverRegister();
                            PopAttributes();
                        }

                        //******* return functionvalue
                        if (signToCall.Outputs.Length >= 1)
                        {
                            // Only the first output is treated as the function value.
                            IVariable retval = signToCall.Outputs[0];
                            TypeClass tc = retval.CompiledType.DeRefType.Class;
                            // check if return value is a table type but is like a scalar type
                            if (!Adapter.IsScalar(retval.CompiledType.Class)
                                && Adapter.IsLikeScalar(retval.CompiledType))
                            {
                                if (bVersionGreaterEqualV35340)
                                {
                                    tc = TypeClass.LWORD;
                                }
                                else
                                {
                                    tc = TypeClass.DWORD;
                                }
                            }
                            // references are returned as reference
                            if (bVersionGreaterEqualV35340
                                && retval.CompiledType.Class == TypeClass.REFERENCE)
                            {
                                tc = TypeClass.REFERENCE;
                            }
                            Register Reg = null;
                            // If type is no sclar copy function value (memcopy)
                            if (!Adapter.IsScalar(tc))
                            {
                                // Non-scalar results are copied with memcopy from the return slot
                                // at stack pointer + offset into the POU's scratch area at frame
                                // pointer - (m_nScratchOffset + call.ScratchOffset). Reg keeps
                                // that scratch address as the call's value. Example: scratch
                                // offset 40 and call scratch offset 16 place the copy at FP-56.
                                Reg = m_cpu.AllocateRegister(false);
                                Register RegDest = m_cpu.AllocateRegister(false);
                                m_cpu.CodeLoadAddress(m_cpu.StackPointer, null,
                                    retval.DataLocation.Offset, RegDest, -1);
                                m_cpu.CodeLoadAddress(m_cpu.FramePointer, null,
                                    -(m_nScratchOffset + call.ScratchOffset),
                                    Reg, -1);
                                // The byte count is the size of the result type dereferenced
                                // twice, evaluated in the current scope.
                                uint uiTypeSize = (uint)retval.CompiledType.DeRefType.DeRefType.Size(Scope);
                                m_cpu.CodeMemcopy(RegDest, Reg, uiTypeSize, tc);
                                m_cpu.FreeRegister(RegDest);
                            }
                            else
                            {
                                int nRetPos = retval.DataLocation.Offset;
                                // Scalar results: an SSE2 real goes into a new XMM register, and
                                // an x87 real is pushed on the FPU stack with Reg left null.
                                // Everything else goes into a general register, and references are
                                // loaded with LWORD width.
                                if (UseSSE(tc))
                                {
                                    Reg = m_cpu.AllocateRegister(true);
                                    m_cpu.CodeLoad(tc, m_cpu.StackPointer, null, nRetPos,
                                        Reg, -1);
                                }
                                else if (Adapter.IsReal(retval.CompiledType.Class))
                                {
                                    m_cpu.CodeLoadFPU(tc, m_cpu.StackPointer, null, nRetPos, -1);
                                }
                                else
                                {
                                    Reg = m_cpu.AllocateRegister(false);
                                    if (retval.CompiledType.Class == TypeClass.REFERENCE)
                                    {
                                        m_cpu.CodeLoad(TypeClass.LWORD, m_cpu.StackPointer, null,
                                            nRetPos, Reg, -1);
                                    }
                                    else
                                    {
                                        m_cpu.CodeLoad(tc, m_cpu.StackPointer, null,
                                            nRetPos, Reg, -1);
                                    }
                                }
                            }
                            // A null Reg is stored as well; that is how an FPU-stack result is
                            // signalled to the parent.
                            TopOfStack.Register = Reg;
                        }

                        // release stack space
                        m_cpu.CodeFreeStack(nStackSizeTemp);
                    }

                    break;
            }
            // Freed after the switch, so the instance register stays live through the whole call,
            // including the external-convention path.
            m_cpu.FreeRegister(regTempReg);

            if (stRealLabel != null)
            {
                m_cpu.DefineLabel(stRealLabel);
            }
        }

        /// <summary>
        /// Generates code for a call
        /// </summary>
        /// <param name="call">call expression to generate code for</param>
        /// <param name="signToCall">signature of the call target(e.g. function)</param>
        public void GenerateCall(ICallExpression call, ISignature signToCall, 
            KindOfCall calltype, IExpression expCallTarget)
        {
            // Call-Disassemble-Support
            if (m_bDisassemble)
            {
                string stDisasText = call.ToString();
                AppendComment(stDisasText);
            }
            
            // Conditonal executed call
            string stRealLabel = null;
            if (call.Condition != null)
            {
                stRealLabel = Adapter.MakeUniqueLabel(Adapter.GetOperatorText(Operator.IfThen));
                GenerateConditionalJump(call.Condition, stRealLabel, true);
            }

            bool bCalleeIsPointer = signToCall.GetFlag(SignatureFlag.Pointer);
            bool bUseExceptionInfo = GenerateExceptionInfo(signToCall);

            // Identifier calls allocate no argument area and save no real registers, so the FPU
            // stack must be empty beforehand. Arguments are written, the target is called, and the
            // outputs are copied back.
            switch (calltype)
            {
                case KindOfCall.Identifier:
                    {
                        Assert(m_cpu.FPUEntries == 0, "FPU stack not empty");
                        // copy inparams
                        for (int i = 0; i < call.InputAssigns.Length; ++i)
                        {
                            PushAttributes(true);
                            Adapter.Generate(call.InputAssigns[i]);
                            FreeLeftOverRegister();
                            PopAttributes();
                        }

                        // fetch address and emit call register code
                        PushAttributes();
                        Adapter.Generate(expCallTarget);
                        Register CalleeReg = TopOfStack.Register;
                        PopAttributes();

                        m_cpu.CodeCall(CalleeReg, bCalleeIsPointer, bUseExceptionInfo);
                        // define breakpoint
                        m_cpu.DefineBreakpoint(call);

                        m_cpu.FreeRegister(CalleeReg);

                        // restore outparams
                        for (int i = 0; i < call.OutputAssigns.Length; ++i)
                        {
                            PushAttributes(true);
                            Adapter.Generate(call.OutputAssigns[i]);
                            FreeLeftOverRegister();
                            PopAttributes();
                        }
                        break;
                    }
                // Instance, method and indirect calls build a temporary argument area on the
                // stack. The steps are the same as in GenerateCall2, minus the instance
                // assignment.
                case KindOfCall.Indirect:
                case KindOfCall.Instance:
                case KindOfCall.Method:
                    {
                        if (CPPCompatible(signToCall) || CPPExternal(signToCall))
                        {
                            GenerateExternalWindowsCall(call, signToCall, calltype, expCallTarget);
                        }
                        else
                        {
                            // Allocate stack space for local variables AND RETURN-Values
                            // get stacksize and save it!!
                            int nStackSizeTemp = signToCall.Size;

                            // allocate stack space for FPU registers
                            int nFpuRegs = 0;
                            // Counts live real values: used XMM registers with SSE2, or FPU stack
                            // entries without it. Each gets an 8-byte slot after the signature
                            // area.
                            if (bSSE2)
                            {
                                nFpuRegs = m_cpu.RegMan.UsedXMMRegisterCount;
                            }
                            else
                            {
                                nFpuRegs = m_cpu.FPUEntries;
                            }
                            int nFPUSaveLen = 0;
                            if (nFpuRegs > 0)
                            {
                                nFPUSaveLen = nFpuRegs * 8;
                                nStackSizeTemp += nFPUSaveLen;
                            }

                            // allocate stack space for input and output parameters
                            m_cpu.CodeAllocateStack(nStackSizeTemp);
                            // Reports the extra save bytes to the CPU; they are removed again
                            // after the reals are restored.
                            m_cpu.RecordCodeGenStack(nFPUSaveLen);

                            //***** save purgable registers on stack
                            int nStackPos = signToCall.Size;

                            // Saves live XMM registers in list order, starting at offset
                            // signToCall.Size and advancing 8 bytes per used register.
                            if (bSSE2)
                            {
                                List<Register> RegList = m_cpu.RegMan.XMMRegisters;
                                foreach (Register r in RegList)
                                {
                                    if (r.Used)
                                    {
                                        m_cpu.CodeStore(TypeClass.LREAL, m_cpu.StackPointer, null,
                                            nStackPos, r, -1);
                                        nStackPos += 8;
                                    }
                                }
                            }
                            else
                            {
                                // Stores x87 entries to increasing offsets; the restore reads them
                                // back from the highest slot downward.
                                for (int i = 0; i < nFpuRegs; i++)
                                {
                                    m_cpu.CodeStoreFPU(TypeClass.LREAL, m_cpu.StackPointer, null,
                                        nStackPos, -1, true);
                                    nStackPos += 8;
                                }
                            }

                            //****** copy inparams
                            for (int i = 0; i < call.InputAssigns.Length; ++i)
                            {
                                // Inputs are written into the argument area as statements, and any
                                // leftover register is freed straight away.
                                PushAttributes(true);
                                Adapter.Generate(call.InputAssigns[i]);
                                FreeLeftOverRegister();
                                PopAttributes();
                            }

                            //***** call the function, by fetching the address and emitting call register code
                            PushAttributes();
                            // The target address is generated only after the arguments, so it does
                            // not occupy a register while they are evaluated.
                            Adapter.Generate(expCallTarget);
                            Register CalleeReg = TopOfStack.Register;
                            PopAttributes();

                            // The call is emitted with the pointer and exception-info flags from
                            // the signature, and a breakpoint follows it.
                            m_cpu.CodeCall(CalleeReg, bCalleeIsPointer, bUseExceptionInfo);
                            // define breakpoint
                            m_cpu.DefineBreakpoint(call);

                            m_cpu.FreeRegister(CalleeReg);


                            //******* restore FPU registers
                            if (nFpuRegs > 0)
                            {
                                // XMM restore walks the register list in the same order as the
                                // save, starting again at signToCall.Size. The assertion checks
                                // that the number of used registers has not changed across the
                                // call.
                                if (bSSE2)
                                {
                                    //***** restore registers from stack
                                    nStackPos = signToCall.Size;
                                    // the used registers are restored in the same order they were saved
                                    Assert(nFpuRegs == m_cpu.RegMan.UsedXMMRegisterCount, "SSE register not OK");
                                    List<Register> RegList = m_cpu.RegMan.XMMRegisters;
                                    foreach (Register r in RegList)
                                    {
                                        if (r.Used)
                                        {
                                            m_cpu.CodeLoad(TypeClass.LREAL, m_cpu.StackPointer, null,
                                                nStackPos, r, -1);
                                            nStackPos += 8;
                                        }
                                    }
                                }
                                else
                                {
                                    // x87 restore begins at the last slot and moves down by 8
                                    // bytes, rebuilding the FPU stack in its earlier order.
                                    nStackPos = nStackSizeTemp - 8;
                                    for (int i = 0; i < nFpuRegs; i++)
                                    {
                                        m_cpu.CodeLoadFPU(TypeClass.LREAL, m_cpu.StackPointer, null,
                                            nStackPos, -1);
                                        nStackPos -= 8;
                                    }
                                }
                                // Reverses the earlier stack record, so the CPU's count matches
                                // its state before the call.
                                m_cpu.RecordCodeGenStack(-nFPUSaveLen);
                            }

                            //****** restore outparams
                            for (int i = 0; i < call.OutputAssigns.Length; ++i)
                            {
                                // Outputs are copied back before the argument area is released,
                                // since they are read from it.
                                PushAttributes(true);
                                Adapter.Generate(call.OutputAssigns[i]);
                                FreeLeftOverRegister();
                                PopAttributes();
                            }

                            //******* return functionvalue
                            if (signToCall.Outputs.Length >= 1)
                            {
                                // Only the first output is the function value.
                                IVariable retval = signToCall.Outputs[0];
                                TypeClass tc = retval.CompiledType.DeRefType.Class;
                                // check if return value is a table type but is like a scalar type
                                if (!Adapter.IsScalar(retval.CompiledType.Class)
                                    && Adapter.IsLikeScalar(retval.CompiledType))
                                {
                                    if (bVersionGreaterEqualV35340)
                                    {
                                        tc = TypeClass.LWORD;
                                    }
                                    else
                                    {
                                        tc = TypeClass.DWORD;
                                    }
                                }
                                // references are returned as reference
                                if (bVersionGreaterEqualV35340
                                    && retval.CompiledType.Class == TypeClass.REFERENCE)
                                {
                                    tc = TypeClass.REFERENCE;
                                }
                                Register Reg = null;
                                // If type is no sclar copy function value (memcopy)
                                if (!Adapter.IsScalar(tc))
                                {
                                    // Non-scalar results are copied from the return slot to the
                                    // scratch area at FP - (m_nScratchOffset +
                                    // call.ScratchOffset), and the scratch address becomes the
                                    // value.
                                    Reg = m_cpu.AllocateRegister(false);
                                    Register RegDest = m_cpu.AllocateRegister(false);
                                    m_cpu.CodeLoadAddress(m_cpu.StackPointer, null,
                                        retval.DataLocation.Offset, RegDest, -1);
                                    m_cpu.CodeLoadAddress(m_cpu.FramePointer, null,
                                        -(m_nScratchOffset + call.ScratchOffset),
                                        Reg, -1);
                                    uint uiTypeSize = (uint)retval.CompiledType.DeRefType.DeRefType.Size(Scope);
                                    m_cpu.CodeMemcopy(RegDest, Reg, uiTypeSize, tc);
                                    m_cpu.FreeRegister(RegDest);
                                }
                                else
                                {
                                    // Scalars are loaded from the return slot at the output's
                                    // offset from the stack pointer: into an XMM register, onto
                                    // the FPU stack, or into a general register.
                                    int nRetPos = retval.DataLocation.Offset;
                                    if (UseSSE(tc))
                                    {
                                        Reg = m_cpu.AllocateRegister(true);
                                        m_cpu.CodeLoad(tc, m_cpu.StackPointer, null, nRetPos,
                                            Reg, -1);
                                    }
                                    else if (Adapter.IsReal(retval.CompiledType.Class))
                                    {
                                        m_cpu.CodeLoadFPU(tc, m_cpu.StackPointer, null, nRetPos, -1);
                                    }
                                    else
                                    {
                                        Reg = m_cpu.AllocateRegister(false);
                                        if (retval.CompiledType.Class == TypeClass.REFERENCE)
                                        {
                                            m_cpu.CodeLoad(TypeClass.LWORD, m_cpu.StackPointer, null,
                                                nRetPos, Reg, -1);
                                        }
                                        else
                                        {
                                            m_cpu.CodeLoad(tc, m_cpu.StackPointer, null,
                                                nRetPos, Reg, -1);
                                        }
                                    }
                                }
                                // A null register here marks an FPU-stack result.
                                TopOfStack.Register = Reg;
                            }

                            // release stack space
                            m_cpu.CodeFreeStack(nStackSizeTemp);
                        }
                        // Any other call kind emits nothing in this switch, apart from the
                        // optional condition label below.
                        break;
                    }

            }

            // For a conditional call, the skip target lies after all call code.
            if (stRealLabel != null)
            {
                m_cpu.DefineLabel(stRealLabel);
            }

        }

        /// <summary>
        /// Calls a C++-compatible target with the Windows x64 convention. The first four arguments
        /// in offset order go in registers and later ones go on the stack above a 32-byte area. The
        /// result is read from RAX, or from the XMM return register for reals.
        /// </summary>
        private void GenerateExternalWindowsCall(ICallExpression call, ISignature signToCall, 
            KindOfCall calltype, IExpression expCallTarget)
        {
            // We only support windows stack allocation!
            m_cpu.Assert(!m_cpu.bSystemVCallingConvention, "Invalid system call");

            //Push all needed registers
            m_cpu.CodePushAllUsedRegisters();
            // All used registers are pushed and a new register level begins, so argument
            // evaluation can claim parameter registers. RestoreRegisterLevel and
            // CodePopAllUsedRegisters undo this at the end, in that order.
            m_cpu.SetupNewRegisterLevel();

            //******* Allocate calle stackpart
            int nStackSizeParam = signToCall.Size;

            // 32 byte consisting of copy stack and four registers
            m_cpu.CodeAllocateStack(nStackSizeParam + 32);
            // Only the fixed 32 bytes are recorded; the matching -32 follows after the call.
            m_cpu.RecordCodeGenStack(32);

            // ************ handle inparameter
            // Sort the input paramaters by offset
            IAssignmentExpression[] assigns = call.InputAssigns;
            // Arguments are ordered by their offset in the callee's signature, so their position
            // matches the declared order and not the order written at the call site. A duplicate
            // offset would throw in SortedList.Add.
            // Each call has its own list, because an argument may itself contain a call that
            // sorts its own arguments while this list is still being read.
            SortedList<int, IAssignmentExpression> sortedInputAssigns = new SortedList<int, IAssignmentExpression>();
            foreach (IAssignmentExpression assign in assigns)
            {
                IVariable varToAssign = null;
                IVariableExpression2 varexp = null;
                // An argument's target is either a plain variable or a component access whose left
                // side is the variable. Either way, the variable's offset in the callee signature
                // becomes the sort key.
                if (assign.LValue is IVariableExpression2)
                    varexp = assign.LValue as IVariableExpression2;
                else if (assign.LValue is ICompoAccessExpression)
                {
                    ICompoAccessExpression ccexp = assign.LValue as ICompoAccessExpression;
                    varexp = ccexp.Left as IVariableExpression2;
                }
                m_cpu.Assert(varexp != null, "Internal error");
                varToAssign = varexp.GetVariable(m_scope);
                sortedInputAssigns.Add(varToAssign.DataLocation.Offset, assign);
            }
            // now iterate through the sorted assigns
            int nStackPos = 32;
            // The position i in offset order selects the argument's place: i from 0 to 3 takes a
            // parameter register, and later arguments go to the stack from offset 32 upward in
            // 8-byte steps. Example: with six arguments the fifth lands at RSP+32 and the sixth at
            // RSP+40.
            for (int i = 0; i <  sortedInputAssigns.Count; ++i)
            {
                IAssignmentExpression assign = sortedInputAssigns.Values[i];

                TypeClass type = assign.Type.Class;
                bool isStruct = false;
                // A user-defined type whose signature has the Struct flag is passed as ULINT. Any
                // other non-scalar is rejected below.
                if (assign.Type.Class == TypeClass.USERDEF)
                {
                    IUserdefType ut = assign.Type as IUserdefType;
                    ISignature sig = m_scope[ut.SignatureId];
                    isStruct = (sig != null && sig.GetFlag(SignatureFlag.Struct));
                    if (isStruct)
                        type = TypeClass.ULINT;
                }

                // Other non-scalars add a compile error and are skipped. The loop goes on with the
                // remaining arguments.
                if (!Adapter.IsScalar(type) && !isStruct)
                {
                    m_cpu.AppendError("Structured value types not allowed in external function calls");
                    continue;
                }
                // Translate index to register & stack position
                bool bReal = Adapter.IsReal(type);
                Register paramRegister = null;
                // The register is chosen by position and by whether the value is real, so the
                // third argument uses the third parameter register of the matching kind.
                if (i < 4)
                {
                    paramRegister = m_cpu.SetParameterRegister(i, bReal);
                }
                PushAttributes();
                Adapter.Generate(assign.RValue);
                Register sourceRegister = TopOfStack.Register;
                PopAttributes();
                if (isStruct)
                {
                    // For a struct, the argument's register is used as an address, and the 8 bytes
                    // stored there are loaded into the same register as ULINT.
                    m_cpu.CodeLoad(TypeClass.ULINT, sourceRegister, null, 0, sourceRegister, -1);
                }
                // If the value is already in its parameter register, nothing moves. Otherwise the
                // parameter register is marked used, the value is copied in, and the source
                // register is freed. Because of the used mark, later argument evaluation leaves
                // that register alone.
                if (paramRegister != null)
                {
                    if (paramRegister != sourceRegister)
                    {
                        Assert(!paramRegister.Used, "Register already used");
                        paramRegister.Use();
                        m_cpu.CodeMove(sourceRegister, paramRegister, type);
                        m_cpu.FreeRegister(sourceRegister);
                    }
                }
                else
                {
                    m_cpu.CodeStore(type, m_cpu.StackPointer, null, nStackPos,
                        sourceRegister, -1);
                    nStackPos += 8;
                    m_cpu.FreeRegister(sourceRegister);
                }
                // The parameter register reservation is reset after each argument.
                m_cpu.ResetParameterRegister();
            }
            // The stack slots written must fit in the area allocated from the signature size plus
            // 32 bytes.
            Assert(nStackPos <= nStackSizeParam + 32, "Invalid stack usage");

            //******* call function
            PushAttributes();
            Adapter.Generate(expCallTarget);
            Register CalleeReg = TopOfStack.Register;
            PopAttributes();

            // A plain CodeCall, without the pointer or exception-info flags used by the internal
            // call paths.
            m_cpu.CodeCall(CalleeReg);
            // define breakpoint
            m_cpu.DefineBreakpoint(call);
            m_cpu.FreeRegister(CalleeReg);

            //******* release calle stackpart
            m_cpu.CodeFreeStack(nStackSizeParam+32);
            m_cpu.RecordCodeGenStack(-32);
            //******* return functionvalue
            TypeClass tcReturn = TypeClass.LWORD;
            // At most one output is allowed. With none, the result is still taken from RAX as
            // LWORD.
            Assert(signToCall.Outputs.Length <= 1, "Invalid signature for external call");
            if (signToCall.Outputs.Length >= 1)
            {
                IVariable retval = signToCall.Outputs[0];
                tcReturn = retval.CompiledType.DeRefType.Class;
                if (!Adapter.IsScalar(tcReturn))
                {
                    m_cpu.AppendError("Structured return value not allowed in external function calls");
                    tcReturn = TypeClass.LWORD;
                }

            }
            // The register level is restored before the result register is picked, so the Used
            // test below sees the caller's registers.
            m_cpu.RestoreRegisterLevel();
            Register Reg = m_cpu.R_RAX;
            if (Adapter.IsReal(tcReturn))
            {
                Reg = m_cpu.R_XMM_RETURNVALUE;
            }
            // If RAX, or the XMM return register, still holds a caller value, the result is moved
            // to another register. Popping the saved registers afterwards would otherwise
            // overwrite it.
            if (Reg.Used)
            {
                Register RegTemp = m_cpu.AllocateRegister(Adapter.IsReal(tcReturn));
                if (bVersionGreaterEqualV35500)
                {
                    // otherwise error "Invalid register usage" occurs
                    RegTemp.Free();
                    Assert(RegTemp.Usage == 0, "Invalid register usage");
                }
                m_cpu.CodeMove(Reg, RegTemp, tcReturn);
                Reg = RegTemp;
            }
            // The saved registers are popped only after the result is secured. Reg.Use then claims
            // the result register for the consumer.
            m_cpu.CodePopAllUsedRegisters();
            Reg.Use();
            this.TopOfStack.Register = Reg;
        }

        /// <summary>
        /// Generates code for an empty statement
        /// </summary>
        /// <param name="empty">empty statement to generate code for</param>
        /// <returns></returns>
        public bool Generate(IEmptyStatement empty)
        {
            // Emits nothing and returns false.
            return false;
        }

        /// <summary>
        /// Generates code for a sequence statement
        /// </summary>
        /// <param name="seq">sequence statement to generate code for</param>
        /// <returns></returns>
        public void Generate(ISequenceStatement seq)
        {
            IStatement[] statements = seq.Statements;
            foreach (IStatement statement in statements)
            {
                // Register checks run before and after every statement, and the FPU stack must be
                // empty between statements.
                m_cpu.CheckRegisterManager();
                PushAttributes();
                // The breakpoint is defined before the statement's code, so it marks the
                // statement's first instruction.
                m_cpu.DefineBreakpoint(statement);
                Adapter.Generate(statement);
                // when processing expression as statements - as might produce "left-over" registers
                // since these should not be reused as used subexpressions (functioncalls, indexing, etc.)
                FreeLeftOverRegister();
                PopAttributes();
                m_cpu.CheckRegisterManager();
                // A statement that left a real on the FPU stack trips this assertion. Expression
                // statements pop such a value themselves.
                Assert(m_cpu.FPUEntries == 0, "FPU stack not clear");
            }
        }

        /// <summary>
        /// Generates code for a while statement
        /// </summary>
        /// <param name="whilst">while statement to generate code for</param>
        public bool Generate(IWhileStatement whilst)
        {
            // WHILE and END_WHILE texts serve both as listing comments and as prefixes for the
            // unique labels.
            string stWHILE = Adapter.GetOperatorText(Operator.While);
            string stENDWHILE = Adapter.GetOperatorText(Operator.EndWhile);

            // Generate disassemble token
            if (m_bDisassemble)
            {
                string stDisasText = string.Format("{0} ({1}) DO", stWHILE, whilst.Condition.ToString());
                AppendComment(stDisasText);
            }

            // start of loop
            string stStartLabel = m_cpu.DefineLabel(Adapter.MakeUniqueLabel(stWHILE));

            // Test conditon
            string stEndLabel = Adapter.MakeUniqueLabel(stENDWHILE);
            // The condition is tested at the top: a false condition jumps to the end label, so the
            // body may run zero times.
            GenerateConditionalJump(whilst.Condition, stEndLabel, true);

            // The outer labels are kept in locals, so nested loops restore them after the body and
            // EXIT/CONTINUE in the outer loop target the right labels again.
            string stSaveExitLabel = m_stExitLabel;
            m_stExitLabel = stEndLabel;
            string stSaveContinueLabel = m_stContinueLabel;
            m_stContinueLabel = stStartLabel;

            PushAttributes();
            Adapter.Generate(whilst.Controlled);
            PopAttributes();

            m_stExitLabel = stSaveExitLabel;
            m_stContinueLabel = stSaveContinueLabel;

            // Back to the testing
            m_cpu.CodeJump(stStartLabel);

            // End point of loop
            m_cpu.DefineLabel(stEndLabel);

            // Disassemble
            if (m_bDisassemble)
            {
                // The END_WHILE comment is written after the end label is defined.
                AppendComment(stENDWHILE);
            }
            return true;
        }

        /// <summary>
        /// Generates code for a repeat statement
        /// </summary>
        /// <param name="repeat">repeat statement to generate code for</param>
        public bool Generate(IRepeatStatement repeat)
        {
            string stREPEAT = Adapter.GetOperatorText(Operator.Repeat);

            // Generate disassemble token
            if (m_bDisassemble)
            {
                AppendComment(stREPEAT);
            }

            // conditional jump at end of loop
            string stStartLabel = m_cpu.DefineLabel(Adapter.MakeUniqueLabel(stREPEAT));
            // The condition label is placed directly before the UNTIL test, so CONTINUE
            // re-evaluates the condition instead of restarting the body.
            string stConditionLabel = Adapter.MakeUniqueLabel(stREPEAT + "__COND");

            // Test conditon
            string stENDREPEAT = Adapter.GetOperatorText(Operator.EndRepeat);
            string stEndLabel = Adapter.MakeUniqueLabel(stENDREPEAT);

            string stSaveExitLabel = m_stExitLabel;
            m_stExitLabel = stEndLabel;
            string stSaveContinueLabel = m_stContinueLabel;
            // CONTINUE inside the body jumps to the condition label for the duration of the body.
            m_stContinueLabel = stConditionLabel;

            PushAttributes();
            Adapter.Generate(repeat.Controlled);
            PopAttributes();

            m_stExitLabel = stSaveExitLabel;
            m_stContinueLabel = stSaveContinueLabel;


            if (m_bDisassemble)
            {
                string stDisasText = string.Format("{0} ({1})", Adapter.GetOperatorText(Operator.Until),
                    repeat.Condition.ToString());
                AppendComment(stDisasText);
            }
            m_cpu.DefineBreakpoint(repeat.Condition);
            m_cpu.DefineLabel(stConditionLabel);
            // The body always runs at least once. The loop repeats while the UNTIL condition is
            // false, so the jump back to the start is a jump-if-false.
            GenerateConditionalJump(repeat.Condition, stStartLabel, true);

            // Disassemble
            if (m_bDisassemble)
            {
                AppendComment(stENDREPEAT);
            }
            // The end label follows the test, so EXIT leaves the loop without evaluating the
            // condition.
            m_cpu.DefineLabel(stEndLabel);
            return true;
        }

        /// <summary>
        /// Generates code for a for statement
        /// </summary>
        /// <param name="forloop">for statement to generate code for</param>
        public bool Generate(IForStatement forloop)
        {
            string stFOR = Adapter.GetOperatorText(Operator.For);
            string stENDFOR = Adapter.GetOperatorText(Operator.EndFor);

            // Generate disassemble token
            if (m_bDisassemble)
            {
                string stDisasText = string.Format("{0} {1} TO {2} BY {3} DO", stFOR,
                    forloop.CounterStart.ToString(), forloop.UpperBound.ToString(), forloop.By.ToString());
                AppendComment(stDisasText);
            }

            // Help variable
            PushAttributes();
            // The start assignment runs once before the loop label, and its leftover register is
            // freed.
            Adapter.Generate(forloop.CounterStart);
            FreeLeftOverRegister();
            PopAttributes();

            string stEndLabel  = Adapter.MakeUniqueLabel(stENDFOR);
            // CONTINUE jumps to the count label, so the counter update still runs before the next
            // test.
            string stCountLabel = Adapter.MakeUniqueLabel(stFOR + "__COUNT");

            // Test conditon
            string stLoopLabel = m_cpu.DefineLabel(Adapter.MakeUniqueLabel(stFOR));
            m_cpu.DefineBreakpoint(forloop.Condition);
            // The condition is tested at the loop head on every round; when it is false, control
            // jumps to the end label.
            GenerateConditionalJump(forloop.Condition, stEndLabel, true);

            string stSaveExitLabel = m_stExitLabel;
            m_stExitLabel = stEndLabel;
            string stSaveContinueLabel = m_stContinueLabel;
            m_stContinueLabel = stCountLabel;

            PushAttributes();
            Adapter.Generate(forloop.Controlled);
            PopAttributes();

            m_stExitLabel = stSaveExitLabel;
            m_stContinueLabel = stSaveContinueLabel;


            // Target of CONTINUE, placed before the update and its breakpoint.
            m_cpu.DefineLabel(stCountLabel);
            // for breakpoint
            if (forloop.By != null)
                m_cpu.DefineBreakpoint(forloop.By);
            // Count up help variable
            PushAttributes();
            // The counter update is generated like an expression statement, and its value is
            // discarded.
            Adapter.Generate(forloop.Counter);
            FreeLeftOverRegister();
            PopAttributes();

            // Back to the testing
            m_cpu.CodeJump(stLoopLabel);

            // End point of loop
            m_cpu.DefineLabel(stEndLabel);

            // Disassemble
            if (m_bDisassemble)
            {
                AppendComment(stENDFOR);
            }

            return true;
        }

        /// <summary>
        /// Generates code for an exit statement
        /// </summary>
        /// <param name="exit">exit statement to generate code for</param>
        public bool Generate(IExitStatement exit)
        {
            // Asserts when used outside a loop; the jump goes to the end label of the innermost
            // loop.
            m_cpu.Assert(m_stExitLabel != null, "Exit label not defined!");
            m_cpu.CodeJump(m_stExitLabel);
            return true;
        }

        /// <summary>
        /// Generates code for a continue statement
        /// </summary>
        /// <param name="cont">continue statement to generate code for</param>
        public bool Generate(IContinueStatement cont)
        {
            // Asserts when used outside a loop; the jump goes to the innermost loop's continue
            // label.
            m_cpu.Assert(m_stContinueLabel != null, "Continue label not defined!");
            m_cpu.CodeJump(m_stContinueLabel);
            return true;
        }

        /// <summary>
        /// Generates code for an assignment expression
        /// </summary>
        /// <param name="assign">assignment expression to generate code for</param>
        public bool Generate(IAssignmentExpression assign)
        {
            // Generate disassemble token
            if (m_bDisassemble)
            {
                string stDisasText = assign.ToString();
                AppendComment(stDisasText);
            }

            // Non-scalar assignments copy memory: the right side yields a source address, the left
            // side a target address, and the smaller of the two sizes is copied. Example: a
            // 20-byte source into a 16-byte target copies 16 bytes, while 10 bytes into 16 copies
            // 10.
            TypeClass tc = assign.LValue.Type.Class;
            Register Reg = null;
            if (!Adapter.IsScalar(tc))
            {
                PushAttributes();
                Adapter.Generate(assign.RValue);
                Reg = TopOfStack.Register;
                PopAttributes();

                PushAttributes();
                Adapter.Generate(assign.LValue);
                Register TargetReg = TopOfStack.Register;
                PopAttributes();

                // parser checked that source type and targettype are coherent,
                // copy no more than the smaller size
                uint uiSourceSize = (uint)assign.RValue.Type.DeRefType.Size(Scope);
                uint uiTargetSize = (uint)assign.LValue.Type.DeRefType.Size(Scope);
                if (uiSourceSize <= uiTargetSize)
                    uiTargetSize = uiSourceSize;

                m_cpu.CodeMemcopy(Reg, TargetReg, uiTargetSize, tc);
                // The target address register is freed, but the source register stays as the
                // assignment's value.
                m_cpu.FreeRegister(TargetReg);
            }
            else
            {
                // The statement flag is read before the right side pushes new levels, so it
                // reflects the context of the assignment itself.
                bool bIsStatement = IsStatement();
                PushAttributes();
                Adapter.Generate(assign.RValue);
                Reg = TopOfStack.Register;
                PopAttributes();
                // The left side finds the value register on its level and stores it. The store
                // does not free the register; it is handed upward as the assignment's value.
                PushAttributes(Reg, bIsStatement);
                Adapter.Generate(assign.LValue);
                PopAttributes();
            }
            // The value stays on the parent level. As a statement it is freed by
            // FreeLeftOverRegister; as a subexpression it is used by the parent.
            this.TopOfStack.Register = Reg;
            return true;
        }

        /// <summary>
        /// Generates code for a goto statement
        /// </summary>
        /// <param name="gotost">goto statement to generate code for</param>
        public bool Generate(IJumpStatement gotost)
        {
            if (m_bDisassemble)
            {
                AppendComment(gotost.ToString());
            }
            // An unconditional goto is a plain jump. A conditional one jumps when the condition is
            // true, hence bJumpIfFalse is false.
            if (gotost.Condition == null)
            {
                m_cpu.CodeJump(gotost.Label);
            }
            else
            {
                GenerateConditionalJump(gotost.Condition, gotost.Label, false);
            }
            return true;
        }

        /// <summary>
        /// Generates code for a label statement
        /// </summary>
        /// <param name="label">label statement to generate code for</param>
        public bool Generate(ILabelStatement label)
        {
            // The label's source text is used directly as the code label, so a goto to the same
            // text finds it.
            m_cpu.DefineLabel(label.Text);
            return true;
        }

        public bool Generate(ICommentStatement comment)
        {
            // Generate disassemble token
            if (m_bDisassemble)
            {
                // Appears only in the listing, wrapped in (* *), and only while disassembly text
                // is on.
                AppendComment("(*" + comment.Text + "*)");
            }
            return true;
        }

        public bool Generate(IPragmaStatement pragma)
        {
            return true;
        }

        /// <summary>
        /// Generates code for an expression statement
        /// </summary>
        /// <param name="expstat">expression statement to generate code for</param>
        public bool Generate(IExpressionStatement expstat)
        {
            m_cpu.CheckRegisterManager();
            // Pushed as a statement so that the expression can tell its value is not needed. An
            // unconsumed register is freed afterwards.
            PushAttributes(true);
            Adapter.Generate(expstat.Expr);
            FreeLeftOverRegister();
            PopAttributes();
            m_cpu.CheckRegisterManager();
            // A real expression used as a statement can leave its value on the FPU stack. That
            // value is popped, and the assertion then checks that the stack is empty between
            // statements.
            if (m_cpu.FPUEntries > 0)
            {
                m_cpu.CodePopFPUEntry();
                Assert(m_cpu.FPUEntries == 0, "FPU stack not clear");
            }
            return true;
        }

        #endregion

        #region Expressions

        /// <summary>
        /// Checks if an operator expression is implicitly realized as a function call
        /// </summary>
        /// <param name="op">operator expression to check</param>
        /// <param name="type">type of operator expression</param>
        /// <param name="stFunctionName">function name</param>
        /// <param name="tcWithType">type</param>
        /// <returns>true, if an implicit call of a library function is needed</returns>
        public bool NeedsExternalFunctionCall(IOperatorExpression op, ICompiledType type, ref string stFunctionName, ref TypeClass tcWithType)
        {
            // initialize
            tcWithType = TypeClass.None;
            // reading the long tick counter is generated inline
            if ((int)op.Code == OPERATOR_GETLTICK)
                return false;
            // RETAIN_TIME
            if (op.Code == Operator.RetainTime)
            {
                // RETAIN_TIME and RETAIN_LTIME always map to runtime functions, before any operand
                // type is looked at.
                stFunctionName = CGConstants.get_time;
                return true;
            }
            // RETAIN_LTIME
            if (op.Code == Operator.RetainLTime)
            {
                stFunctionName = CGConstants.get_ltime;
                return true;
            }

            // The decision rests on the first operand's dereferenced type. Only real operands can
            // need a library call here, and LREAL selects the 64-bit function name while any other
            // real selects the 32-bit one. tcWithType stays None in all cases.
            TypeClass tc = op.Operands[0].Type.DeRefType.Class;
            bool bReal = Adapter.IsReal(tc);
            bool bIsLReal = (tc == TypeClass.LREAL);
            if (bReal)
                switch (op.Code)
                {
                    // TRUNC
                    case Operator.Trunc:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_trunc;
                        else
                            stFunctionName = CGConstants.real32_trunc;
                        return true;
                    // TAN
                    case Operator.Tan:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_tan;
                        else
                            stFunctionName = CGConstants.real32_tan;
                        return true;
                    // ATAN
                    case Operator.ArcTan:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_atan;
                        else
                            stFunctionName = CGConstants.real32_atan;
                        return true;
                    // ASIN
                    case Operator.ArcSin:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_asin;
                        else
                            stFunctionName = CGConstants.real32_asin;
                        return true;
                    // ACOS
                    case Operator.ArcCos:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_acos;
                        else
                            stFunctionName = CGConstants.real32_acos;
                        return true;
                    // LN
                    case Operator.Ln:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_ln;
                        else
                            stFunctionName = CGConstants.real32_ln;
                        return true;
                    // LOG
                    case Operator.Log10:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_log;
                        else
                            stFunctionName = CGConstants.real32_log;
                        return true;
                    // EXP
                    case Operator.Exp:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_exp;
                        else
                            stFunctionName = CGConstants.real32_exp;
                        return true;
                    // EXPT
                    case Operator.Expt:
                        if (bIsLReal)
                            stFunctionName = CGConstants.real64_expt;
                        else
                            stFunctionName = CGConstants.real32_expt;
                        return true;
                    default:
                        return false;
                }
            // Non-real operands never need an external call from this method.
            return false;
        }

        /// <summary>
        /// Generates code for an operator expression
        /// </summary>
        /// <param name="op">operator expression to generate code for</param>
        /// <param name="anNestingDepths">"heat" for the subexpression beneath</param>
        public bool Generate(IOperatorExpression op, int[] anNestingDepths, ICompiledType type)
        {
            string stFunctionName = "";
            TypeClass tcWithType = TypeClass.None;
            // The adapter routes operators that need library calls elsewhere; reaching this point
            // with one of them asserts.
            Assert(!NeedsExternalFunctionCall(op, op.Type, ref stFunctionName, ref tcWithType), "Operator needs external function call");

            // reading the long tick counter is generated inline
            if ((int)op.Code == OPERATOR_GETLTICK)
            {
                // The long tick counter read supplies its own result register.
                this.TopOfStack.Register = m_cpu.CodeGetLTick();
                return true;
            }

            // tcOperator is the first operand's class, while type is the result's class.
            // Comparisons and the fallback choices use tcOperator for width, signedness and
            // whether SSE2 or the FPU applies.
            TypeClass tcOperator = op.Operands[0].Type.DeRefType.Class;
            int nOperands = op.Operands.Length;
            switch (op.Code)
            {
                case Operator.ShortCircuitAnd:
                case Operator.ShortCircuitOr:
                    GenerateShortCircuit(op, type);
                    return true;

                case Operator.AdrInst:
                case Operator.Adr:
                    {
                        PushAttributes();
                        // ADR emits no code of its own: the operand's register is passed upward
                        // unchanged.
                        Adapter.Generate(op.Operands[0]);
                        Register Reg0 = TopOfStack.Register;
                        PopAttributes();
                        TopOfStack.Register = Reg0;
                        break;
                    }

                case Operator.Negate:
                    {
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();

                        // Negation works in place on the operand's register, using the result
                        // type's class.
                        m_cpu.CodeOperator(op.Code, type.Class, Reg, null);
                        TopOfStack.Register = Reg;

                        break;
                    }

                case Operator.Mux:
                    {
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register RegTarget = TopOfStack.Register;
                        PopAttributes();

                        // The label names are built from the operator's enum name; MakeUniqueLabel
                        // keeps them distinct for each MUX.
                        string stMUX_END = ((Object)Operator.Mux).ToString() + "_END";
                        stMUX_END = Adapter.MakeUniqueLabel(stMUX_END);
                        string stMUX_NEXT = ((Object)Operator.Mux).ToString() + "_NEXT";
                        string stMUX_NEXT_NEW = "";

                        TypeClass tc = op.Operands[1].Type.Class;
                        bool bReal = Adapter.IsReal(tc);
                        Register RegTemp = null;
                        // For integers, or reals with SSE2, a shared result register collects the
                        // chosen operand. For x87 reals the chosen value stays on the FPU stack
                        // and no register is used.
                        if (!bReal || bSSE2)
                        {
                            RegTemp = m_cpu.AllocateRegister(bReal);
                        }
                        // The FPU depth is recorded before the branches. Each branch pushes its
                        // own operand but only one runs at run time, so resetting to this depth
                        // before each branch keeps the generator's count equal to one taken path.
                        int nFPUEntrys = m_cpu.FPUEntries;

                        // Operand 0 is the selector K, and operand i is taken when K equals i-1.
                        // Each operand except the last is guarded by a jump to the next branch
                        // when K differs, and the last serves any K not matched earlier. Example:
                        // MUX(K, a, b, c) with K=1 skips a, takes b and jumps to the end; K=7
                        // falls through to c.
                        for (int i = 1; i < nOperands; i++)
                        {
                            if (i > 1)
                            {
                                m_cpu.DefineLabel(stMUX_NEXT_NEW);
                            }
                            if (i != (nOperands - 1))
                            {
                                // not last operand
                                stMUX_NEXT_NEW = Adapter.MakeUniqueLabel(stMUX_NEXT + i);
                                // skip this operand if the selector does not match
                                m_cpu.CodeJump(Operator.NE, TypeClass.DINT, RegTarget,
                                    (uint)(i - 1), stMUX_NEXT_NEW);
                            }


                            // restore FPU-Stack state, all intermediate results
                            // are only alive in this block
                            m_cpu.FPUEntries = nFPUEntrys;
                            PushAttributes();
                            Adapter.Generate(op.Operands[i]);
                            Register Reg = TopOfStack.Register;
                            PopAttributes();

                            if (!bReal || bSSE2)
                            {
                                m_cpu.CodeMove(Reg, RegTemp, tc);
                                m_cpu.FreeRegister(Reg);
                            }
                            if (i != (nOperands) - 1)
                            {
                                // not last operand
                                m_cpu.CodeJump(stMUX_END);
                            }
                        }
                        //mux_end
                        m_cpu.DefineLabel(stMUX_END);
                        // The selector register is freed once all branches are emitted.
                        m_cpu.FreeRegister(RegTarget);

                        // set tos
                        TopOfStack.Register = RegTemp;
                        break;
                    }

                case Operator.Sel:
                    {
                        TypeClass tc = op.Operands[1].Type.Class;
                        bool bReal = Adapter.IsReal(tc);

                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register RegTarget = TopOfStack.Register;
                        PopAttributes();

                        string stSEL_END = ((Object)Operator.Sel).ToString() + "_END";
                        stSEL_END = Adapter.MakeUniqueLabel(stSEL_END);
                        string stSEL_NEXT = ((Object)Operator.Sel).ToString() + "_NEXT";
                        stSEL_NEXT = Adapter.MakeUniqueLabel(stSEL_NEXT);

                        // selector TRUE: take third operand
                        m_cpu.CodeJump(Operator.NE, TypeClass.BOOL, RegTarget, 0, stSEL_NEXT);
                        // The selector is freed once the jump is emitted; neither branch reads it.
                        m_cpu.FreeRegister(RegTarget);

                        int nFPU = m_cpu.FPUEntries;

                        PushAttributes();
                        Adapter.Generate(op.Operands[1]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();

                        m_cpu.CodeJump(stSEL_END);
                        m_cpu.DefineLabel(stSEL_NEXT);

                        // The FPU depth is reset for the second branch, as in MUX, because only
                        // one branch runs.
                        m_cpu.FPUEntries = nFPU;
                        PushAttributes();
                        Adapter.Generate(op.Operands[2]);
                        Register Reg2 = TopOfStack.Register;
                        PopAttributes();

                        // Only the second branch moves its result into Reg. The first branch jumps
                        // to the end with its result already in Reg, so both paths join with the
                        // value there. For x87 reals the value is on the FPU stack and no move is
                        // needed.
                        if (!bReal || bSSE2)
                        {
                            m_cpu.CodeMove(Reg2, Reg, tc);
                        }

                        m_cpu.DefineLabel(stSEL_END);
                        if (!bReal || bSSE2)
                        {
                            m_cpu.FreeRegister(Reg2);
                            TopOfStack.Register = Reg;
                        }
                        break;
                    }

                case Operator.Plus32:
                    {
                        // value at offset 2 of the first operand is increased by the second operand
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();

                        PushAttributes();
                        Adapter.Generate(op.Operands[1]);
                        Register Reg2 = TopOfStack.Register;
                        PopAttributes();

                        // Example: if the LWORD at address+2 holds 100 and operand 1 is 8, it
                        // becomes 108. The temporary register is freed, and the address in Reg
                        // remains the result.
                        Register Width = m_cpu.AllocateRegister(false);
                        m_cpu.CodeLoad(TypeClass.LWORD, Reg, null, 2,
                            Width, -1);

                        m_cpu.CodeOperator(Operator.Add, TypeClass.LWORD, Width, Reg2);

                        m_cpu.CodeStore(TypeClass.LWORD, Reg, null, 2,
                            Width, -1);

                        // Clean
                        m_cpu.FreeRegister(Width);
                        m_cpu.FreeRegister(Reg2);
                        TopOfStack.Register = Reg;
                        break;
                    }

                default:
                    {
                        // The order of fallbacks matters: SSE2 reals first; then a register-memory
                        // form when an operand lies in non-relative memory; then the x87 path for
                        // remaining reals; then immediate forms with a literal operand; and only
                        // then the general register-register forms below.
                        if (UseSSE(tcOperator))
                        {
                            return GenerateSSE2Op(op, anNestingDepths, type.Class);
                        }
                        else
                        {
                            if (GenerateRegMemOp(op, type.Class))
                            {
                                return true;
                            }
                            else if (Adapter.IsReal(tcOperator))
                            {
                                return GenerateFPUOp(op, anNestingDepths, type.Class);
                            }
                            if (GenerateConstOp(op, type))
                            {
                                return true;
                            }
                            switch (op.Code)
                            {
                                // binary operators without register constraints
                                case Operator.Min:
                                case Operator.Max:
                                case Operator.Expt:
                                case Operator.Add:
                                case Operator.Sub:
                                case Operator.And:
                                case Operator.Or:
                                case Operator.Xor:
                                case Operator.AndBit:
                                case Operator.OrBit:
                                case Operator.XorBit:
                                case Operator.Plus:
                                case Operator.Minus:
                                    {
                                        Assert(op.Operands.Length == 2, "Only 2 operands exptected!");


                                        Register Reg0 = null;
                                        Register Reg1 = null;
                                        // The operand with the greater nesting depth is generated
                                        // first, and ties favour operand 0. Reg0 and Reg1 keep
                                        // their left/right roles whichever order is used, so the
                                        // operator still sees its operands correctly.
                                        if (anNestingDepths[0] >= anNestingDepths[1])
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();
                                        }
                                        else
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();
                                        }

                                        TypeClass tcOpera = type.Class;
                                        if (op.Code == Operator.Sub || op.Code == Operator.Minus)
                                        {
                                            // difference of two pointers is a 64 bit value
                                            if (op.Operands[0].Type.DeRefType.Class == TypeClass.POINTER
                                                && op.Operands[1].Type.DeRefType.Class == TypeClass.POINTER
                                                && bVersionGreaterEqualV35340)
                                            {
                                                tcOpera = TypeClass.LWORD;
                                            }
                                        }

                                        // The result lands in Reg0, and Reg1 is released.
                                        m_cpu.CodeOperator(op.Code, tcOpera, Reg0, Reg1);
                                        m_cpu.FreeRegister(Reg1);
                                        TopOfStack.Register = Reg0;
                                        break;
                                    }

                                    // DIV and MOD need special handling since DX needs to be zero
                                case Operator.Div:
                                case Operator.Mod:
                                case Operator.Divide:
                                    {
                                        Assert(op.Operands.Length == 2, "Only 2 operands exptected!");

                                        Register Reg0 = null;
                                        Register RegTemp = null;
                                        bool bUsingTempRegister = false;
                                        if (anNestingDepths[0] >= anNestingDepths[1])
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            // x86 division needs the dividend in RAX. If the left
                                            // operand is elsewhere it is copied into RAX, which is
                                            // claimed with Use and released once the result is
                                            // copied back.
                                            if (Reg0.Name != Registername.RAX)
                                            {
                                                m_cpu.R_RAX.Use();
                                                m_cpu.CodeMove(Reg0, m_cpu.R_RAX, type.Class);
                                                bUsingTempRegister = true;
                                            }

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            RegTemp = TopOfStack.Register;
                                            PopAttributes();
                                        }
                                        else
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            RegTemp = TopOfStack.Register;
                                            PopAttributes();


                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            if (Reg0.Name != Registername.RAX)
                                            {
                                                // When the right operand was generated first it may
                                                // already occupy RAX. The two registers are then
                                                // exchanged and the variables swapped, so Reg0 names
                                                // RAX holding the dividend and RegTemp names the
                                                // divisor.
                                                if (RegTemp.Name == Registername.RAX)
                                                {
                                                    m_cpu.CodeExchange(Reg0, RegTemp, Adapter.IsLInteger(type.Class));
                                                    Register RegTemp2 = RegTemp;
                                                    RegTemp = Reg0;
                                                    Reg0 = RegTemp2;
                                                }
                                                else
                                                {
                                                    m_cpu.R_RAX.Use();
                                                    m_cpu.CodeMove(Reg0, m_cpu.R_RAX, type.Class);
                                                    bUsingTempRegister = true;
                                                }
                                            }

                                        }
                                        if (RegTemp.Name == Registername.RDX)
                                        {
                                            // We cant use RDX for arithmetic, since its always overwritten
                                            // by CQO in idiv or xor RDX,RDX in div!

                                            Register RegTemp2 = m_cpu.AllocateRegister(false);
                                            m_cpu.CodeMove(RegTemp, RegTemp2, type.Class);
                                            m_cpu.FreeRegister(RegTemp);
                                            RegTemp = RegTemp2;
                                        }

                                        // DIV, MOD and Divide are all issued with RAX as
                                        // destination, and the result is read back from RAX.
                                        m_cpu.CodeOperator(op.Code, type.Class, m_cpu.R_RAX, RegTemp);

                                        m_cpu.FreeRegister(RegTemp);

                                        // When RAX was borrowed, the result is copied back to Reg0
                                        // and RAX is released. Otherwise Reg0 already is RAX.
                                        if (bUsingTempRegister)
                                        {
                                            m_cpu.CodeMove(m_cpu.R_RAX, Reg0, type.Class);
                                            m_cpu.R_RAX.Free();
                                        }
                                        TopOfStack.Register = Reg0;
                                        break;
                                    }

                                    // MUL uses RAX as one operand
                                case Operator.Mul:
                                case Operator.Times:
                                    {
                                        Assert(op.Operands.Length == 2, "Only 2 operands exptected!");

                                        Register Reg0 = null;
                                        Register Reg1 = null;
                                        if (anNestingDepths[0] >= anNestingDepths[1])
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();
                                        }
                                        else
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();
                                        }

                                        Register RegDest = Reg0;
                                        Register RegSource = Reg1;
                                        bool bUsingTempRegister = false;
                                        // One operand must be RAX. If Reg1 already is RAX, the two
                                        // swap roles, since multiplication is commutative. If
                                        // neither is RAX, Reg0 is copied into a borrowed RAX. If
                                        // Reg0 is RAX, nothing moves.
                                        if (Reg1.Name == Registername.RAX)
                                        {
                                            RegDest = Reg1;
                                            RegSource = Reg0;
                                        }
                                        else if (Reg0.Name != Registername.RAX && Reg1.Name != Registername.RAX)
                                        {
                                            m_cpu.R_RAX.Use();
                                            m_cpu.CodeMove(Reg0, m_cpu.R_RAX, type.Class);
                                            RegDest = m_cpu.R_RAX;
                                            RegSource = Reg1;
                                            bUsingTempRegister = true;
                                        }

                                        m_cpu.CodeOperator(op.Code, type.Class, RegDest, RegSource);

                                        // A borrowed RAX is copied back into Reg0 and released, so
                                        // Reg0 is the result; RegSource is freed in every case.
                                        if (bUsingTempRegister)
                                        {
                                            m_cpu.CodeMove(m_cpu.R_RAX, Reg0, type.Class);
                                            RegDest = Reg0;
                                            m_cpu.R_RAX.Free();
                                        }
                                        m_cpu.FreeRegister(RegSource);
                                        TopOfStack.Register = RegDest;
                                        break;
                                    }

                                    // shift and rotate operators need the count in RCX
                                case Operator.Shl:
                                case Operator.Shr:
                                case Operator.Rol:
                                case Operator.Ror:
                                    {
                                        Assert(op.Operands.Length == 2, "Only 2 operands exptected!");

                                        Register Reg0 = null;
                                        Register Reg1 = null;
                                        if (anNestingDepths[0] >= anNestingDepths[1])
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            // ROR on an intermediate result first extends the
                                            // register to the operation's type class, so the value
                                            // being rotated matches the type's width.
                                            if (op.Code == Operator.Ror && IsIntermediateResult(op.Operands[0]))
                                            {
                                                m_cpu.CodeExtendRegister(type.Class, Reg0);
                                            }

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();

                                            // The count must be in RCX. If operand 0 happens to
                                            // occupy RCX, the two are exchanged and the variables
                                            // swapped. Otherwise the count is copied into a
                                            // claimed RCX and its old register freed.
                                            if (Reg1.Name != Registername.RCX)
                                            {
                                                if (Reg0.Name == Registername.RCX)
                                                {
                                                    m_cpu.CodeExchange(Reg0, Reg1, Adapter.IsLInteger(type.Class));
                                                    Register RegTemp = Reg1;
                                                    Reg1 = Reg0;
                                                    Reg0 = RegTemp;
                                                }
                                                else
                                                {
                                                    m_cpu.R_RCX.Use();
                                                    m_cpu.CodeMove(Reg1, m_cpu.R_RCX, type.Class);
                                                    m_cpu.FreeRegister(Reg1);
                                                    Reg1 = m_cpu.R_RCX;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();

                                            // When the count is generated first, it moves into RCX
                                            // before the value operand is generated, so that
                                            // operand is computed while RCX is already claimed.
                                            if (Reg1.Name != Registername.RCX)
                                            {
                                                m_cpu.R_RCX.Use();
                                                m_cpu.CodeMove(Reg1, m_cpu.R_RCX, type.Class);
                                                m_cpu.FreeRegister(Reg1);
                                                Reg1 = m_cpu.R_RCX;
                                            }

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            if (op.Code == Operator.Ror && IsIntermediateResult(op.Operands[0]))
                                            {
                                                m_cpu.CodeExtendRegister(type.Class, Reg0);
                                            }
                                        }

                                        m_cpu.CodeOperator(op.Code, type.Class, Reg0, Reg1);
                                        // Reg1 is RCX here on every path, so it is released with
                                        // Free directly.
                                        Reg1.Free();
                                        TopOfStack.Register = Reg0;
                                        break;
                                    }

                                    // NOT of boolean values keeps only the lowest bit, other values are extended
                                case Operator.Not:
                                    {
                                        PushAttributes();
                                        Adapter.Generate(op.Operands[0]);
                                        Register Reg = TopOfStack.Register;
                                        PopAttributes();

                                        // BOOL/BIT keep only bit 0 after the bitwise NOT: 1
                                        // becomes ...FE and then 0, and 0 becomes ...FF and then
                                        // 1. Other types are re-extended to their width.
                                        m_cpu.CodeOperator(op.Code, type.Class, Reg, null);

                                        if (type.Class == TypeClass.BOOL || type.Class == TypeClass.BIT)
                                        {
                                            m_cpu.CodeOperatorConst(Operator.And,
                                                type.Class, Reg, 1);
                                        }
                                        else
                                        {
                                            m_cpu.CodeExtend(Reg, type.Class, false);
                                        }
                                        TopOfStack.Register = Reg;
                                        break;
                                    }

                                    // comparisons either jump directly or set a result register
                                case Operator.EQ:
                                case Operator.NE:
                                case Operator.GE:
                                case Operator.GT:
                                case Operator.LE:
                                case Operator.LT:
                                case Operator.LT2:
                                case Operator.GT2:
                                case Operator.LE2:
                                case Operator.GE2:
                                case Operator.EQ2:
                                case Operator.NE2:
                                    {
                                        // Read before the operands are generated, since they push
                                        // levels of their own.
                                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                                        Register Reg0 = null;
                                        Register Reg1 = null;
                                        if (anNestingDepths[0] >= anNestingDepths[1])
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();
                                        }
                                        else
                                        {
                                            PushAttributes();
                                            Adapter.Generate(op.Operands[1]);
                                            Reg1 = TopOfStack.Register;
                                            PopAttributes();

                                            PushAttributes();
                                            Adapter.Generate(op.Operands[0]);
                                            Reg0 = TopOfStack.Register;
                                            PopAttributes();
                                        }


                                        // Jump mode: one compare-and-branch to the parent's label,
                                        // negated for jump-if-false. Register and Label are
                                        // cleared to report that the jump is done. Example: a < b
                                        // under jump-if-false becomes a jump on the negated LT.
                                        if (bOptimizeJump)
                                        {
                                            Assert(TopOfStack.Label != null, "Label not known");
                                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                                            Operator Code = op.Code;
                                            if (bJumpIfFalse)
                                            {
                                                Code = Adapter.NegateCondition(Code);
                                            }
                                            m_cpu.CodeJump(Code, tcOperator, Reg0, Reg1, TopOfStack.Label);
                                            TopOfStack.Register = null;
                                            TopOfStack.Label = null;
                                            m_cpu.FreeRegister(Reg0);
                                            m_cpu.FreeRegister(Reg1);
                                        }
                                        else
                                        {

                                            // Value mode: a compare, then SETcc writes 0 or 1 into
                                            // Reg0. The signedness of the first operand's type
                                            // selects signed or unsigned condition codes.
                                            m_cpu.CodeOperator(op.Code, tcOperator, Reg0, Reg1);

                                            Condition cond = m_cpu.TranslateCondition(op.Code,
                                                Adapter.IsSigned(tcOperator));
                                            m_cpu.CodeSetcc(cond, Reg0);
                                            m_cpu.FreeRegister(Reg1);
                                            TopOfStack.Register = Reg0;
                                        }
                                        break;
                                    }

                                    // ABS changes signed values only
                                case Operator.Abs:
                                    {
                                        PushAttributes();
                                        Adapter.Generate(op.Operands[0]);
                                        Register Reg0 = TopOfStack.Register;
                                        PopAttributes();

                                        TopOfStack.Register = Reg0;
                                        // Unsigned values are passed through unchanged, with no
                                        // code emitted.
                                        if (Adapter.IsSigned(tcOperator))
                                        {
                                            m_cpu.CodeOperator(op.Code, tcOperator, Reg0, null);
                                        }
                                        break;
                                    }

                                    // LIMIT(MN, IN, MX) = MIN(MAX(MN, IN), MX)
                                case Operator.Limit:
                                    {
                                        PushAttributes();
                                        Adapter.Generate(op.Operands[0]);
                                        Register Reg0 = TopOfStack.Register;
                                        PopAttributes();

                                        PushAttributes();
                                        Adapter.Generate(op.Operands[1]);
                                        Register Reg1 = TopOfStack.Register;
                                        PopAttributes();

                                        // Example: LIMIT(0, 15, 10) gives MAX(0,15)=15, then
                                        // MIN(15,10)=10; LIMIT(0, -3, 10) gives 0.
                                        m_cpu.CodeOperator(Operator.Max, type.Class, Reg0, Reg1);
                                        m_cpu.FreeRegister(Reg1);

                                        PushAttributes();
                                        Adapter.Generate(op.Operands[2]);
                                        Register Reg2 = TopOfStack.Register;
                                        PopAttributes();

                                        m_cpu.CodeOperator(Operator.Min, type.Class, Reg0, Reg2);
                                        m_cpu.FreeRegister(Reg2);
                                        TopOfStack.Register = Reg0;
                                        break;
                                    }
                                default:
                                    // An unlisted operator asserts and returns false.
                                    Assert(false, "Code386: Unknown operator");
                                    return false;
                            }
                        }
                        return true;
                    }
            }
            return true;
        }

        /// <summary>
        /// x87 path: generating an operand pushes it onto the FPU stack, no registers are involved,
        /// and CodeFPUOp combines the top entries.
        /// </summary>
        private bool GenerateFPUOp(IOperatorExpression op, int[] anNestingDepths, TypeClass tcOperator)
        {
            Assert(Adapter.IsReal(op.Operands[0].Type.DeRefType.Class), "Real type expected");

            int nOperands = op.Operands.Length;

            switch (op.Code)
            {
                // Unary operations
                case Operator.Abs:
                case Operator.Sqrt:
                case Operator.Sin:
                case Operator.Cos:
                    Assert(nOperands == 1, "Only 1 operand expected");
                    PushAttributes();
                    Adapter.Generate(op.Operands[0]);
                    PopAttributes();
                    m_cpu.CodeFPUOp(op.Code, false);
                    break;
                // Binary operations
                case Operator.Min:
                case Operator.Max:
                case Operator.Add:
                case Operator.Sub:
                case Operator.Mul:
                case Operator.Div:
                case Operator.Plus:
                case Operator.Minus:
                case Operator.Times:
                case Operator.Divide:
                    Assert(nOperands == 2, "2 operands expected");
                    {
                        bool bReverse = false;
                        // If operand 1 was pushed first, bReverse tells CodeFPUOp that the stack
                        // holds the operands in swapped order.
                        if (anNestingDepths[0] >= anNestingDepths[1])
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            PopAttributes();
                        }
                        else
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            PopAttributes();

                            bReverse = true;
                        }

                        m_cpu.CodeFPUOp(op.Code, bReverse);
                    }
                    break;
                // Comparisons
                case Operator.EQ:
                case Operator.NE:
                case Operator.GE:
                case Operator.GT:
                case Operator.LE:
                case Operator.LT:
                case Operator.LT2:
                case Operator.GT2:
                case Operator.LE2:
                case Operator.GE2:
                case Operator.EQ2:
                case Operator.NE2:
                    Assert(nOperands == 2, "2 operands expected");
                    {
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        Operator Code = op.Code;
                        // Example: a < b with a pushed first leaves b on top, so the test becomes
                        // GT after mirroring.
                        if (anNestingDepths[0] >= anNestingDepths[1])
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            PopAttributes();

                            // second operand is on top of the FPU stack, so the condition is mirrored
                            switch (op.Code)
                            {
                                case Operator.LT:
                                case Operator.LT2:
                                    Code = Operator.GT;
                                    break;
                                case Operator.LE:
                                case Operator.LE2:
                                    Code = Operator.GE;
                                    break;
                                case Operator.GT:
                                case Operator.GT2:
                                    Code = Operator.LT;
                                    break;
                                case Operator.GE:
                                case Operator.GE2:
                                    Code = Operator.LE;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            PopAttributes();
                        }

                        // FPU comparisons branch with unsigned condition codes (false is passed
                        // for signedness).
                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                            if (bJumpIfFalse)
                            {
                                Code = Adapter.NegateCondition(Code);
                            }
                            m_cpu.CodeFPUOp(op.Code, false);
                            m_cpu.CodeJump(Code, false, TopOfStack.Label);
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            return true;
                        }
                        // Value mode: after the FPU compare, a new general register receives 0 or
                        // 1 through SETcc, using the mirrored code.
                        m_cpu.CodeFPUOp(op.Code, false);
                        Register RegDest = m_cpu.AllocateRegister(false);
                        Condition cond = m_cpu.TranslateCondition(Code, false);
                        m_cpu.CodeSetcc(cond, RegDest);
                        TopOfStack.Register = RegDest;
                    }
                    break;
                // LIMIT for reals: MIN(MAX(MN, IN), MX)
                case Operator.Limit:
                    PushAttributes();
                    Adapter.Generate(op.Operands[0]);
                    PopAttributes();

                    PushAttributes();
                    Adapter.Generate(op.Operands[1]);
                    PopAttributes();

                    // LIMIT on the FPU stack: MAX of the first two entries, then MIN with the
                    // third.
                    m_cpu.CodeFPUOp(Operator.Max, false);

                    PushAttributes();
                    Adapter.Generate(op.Operands[2]);
                    PopAttributes();

                    m_cpu.CodeFPUOp(Operator.Min, false);

                    break;

                default:
                    Assert(false, "Unsupported real operation");
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uses an operand at a non-relative memory location directly as the instruction's memory
        /// operand instead of loading it. It returns false, with no code emitted, when the form
        /// does not apply: a count other than two operands, a literal operand, a type under 4
        /// bytes, a non-scalar, no operand in such memory, or one of the operator cases rejected
        /// below. The caller then tries the other forms.
        /// </summary>
        private bool GenerateRegMemOp(IOperatorExpression op, TypeClass tcOperator)
        {
            if (op.Operands.Length != 2)
            {
                return false;
            }
            TypeClass tc = tcOperator;
            // For comparisons the result type is BOOL, so the first operand's type is used for
            // width and signedness instead.
            if (tc == TypeClass.BOOL)
            {
                tc = op.Operands[0].Type.DeRefType.Class;
            }
            if (op.Operands[0].IsLiteral || op.Operands[1].IsLiteral)
            {
                return false;
            }
            if (Adapter.GetTypeSize(tc) < 4)
            {
                return false;
            }
            if (!Adapter.IsScalar(tc))
            {
                return false;
            }
            // 64 Bit type
            bool isLInteger = Adapter.IsLInteger(tc);
            bool isReal = Adapter.IsReal(tc);

            IExpression source = null;
            bool bReverse = false;
            IDataLocation memloc;
            // Operand 1 in memory is preferred. Only if it does not qualify is operand 0 used as
            // the memory operand, with bReverse set because the memory operand is then the left
            // one.
            memloc = op.Operands[1].DataLocation(Scope);
            if (memloc != null && !memloc.IsRelativ)
            {
                source = op.Operands[0];
            }
            if (source == null)
            {
                memloc = op.Operands[0].DataLocation(Scope);
                if (memloc != null && !memloc.IsRelativ)
                {
                    source = op.Operands[1];
                    bReverse = true;
                }
            }
            if (source == null)
            {
                return false;
            }
            switch (op.Code)
            {
                case Operator.Sub:
                case Operator.Minus:
                    // Reals reach this method only when SSE2 is off, so the value sits on the x87
                    // stack. Real subtraction accepts the reversed order.
                    if (isReal)
                    {
                        PushAttributes();
                        Adapter.Generate(source);
                        PopAttributes();

                        m_cpu.CodeRegMemOp(op.Code, tc, null,
                            memloc.Area, memloc.Offset, bReverse);
                        TopOfStack.Register = null;
                    }
                    else
                    {
                        // integer subtraction cannot be reversed
                        if (bReverse)
                        {
                            // a - mem works in this form, but mem - b would need the operands
                            // swapped, so the integer case falls back to the other paths.
                            return false;
                        }
                        PushAttributes();
                        Adapter.Generate(source);
                        Register RegSource = TopOfStack.Register;
                        PopAttributes();

                        TypeClass tcSub = tc;
                        // difference of two pointers is a 64 bit value
                        if (op.Operands[0].Type.DeRefType.Class == TypeClass.POINTER
                            && op.Operands[1].Type.DeRefType.Class == TypeClass.POINTER
                            && bVersionGreaterEqualV35340)
                        {
                            tcSub = TypeClass.LWORD;
                        }
                        m_cpu.CodeRegMemOp(op.Code, tcSub, RegSource,
                            memloc.Area, memloc.Offset, false);
                        TopOfStack.Register = RegSource;
                    }
                    break;
                case Operator.Mul:
                case Operator.Times:
                    {
                        // Integer multiplication has no memory form here and falls back to the
                        // register path.
                        if (!isReal)
                        {
                            return false;
                        }
                        PushAttributes();
                        Adapter.Generate(source);
                        PopAttributes();

                        m_cpu.CodeRegMemOp(op.Code, tc, null,
                            memloc.Area, memloc.Offset, false);
                        TopOfStack.Register = null;
                        break;
                    }
                case Operator.Div:
                case Operator.Divide:
                    {
                        if (!isReal)
                        {
                            return false;
                        }
                        PushAttributes();
                        Adapter.Generate(source);
                        PopAttributes();

                        m_cpu.CodeRegMemOp(op.Code, tc, null,
                            memloc.Area, memloc.Offset, bReverse);
                        TopOfStack.Register = null;
                        break;
                    }
                case Operator.Add:
                case Operator.And:
                case Operator.Or:
                case Operator.Xor:
                case Operator.AndBit:
                case Operator.OrBit:
                case Operator.XorBit:
                case Operator.Plus:
                    {
                        PushAttributes();
                        Adapter.Generate(source);
                        Register RegSource = TopOfStack.Register;
                        PopAttributes();
                        // For x87 reals the source is on the FPU stack, so no register may come
                        // back.
                        if (isReal)
                        {
                            Assert(RegSource == null, "Invalid operator");
                        }

                        m_cpu.CodeRegMemOp(op.Code, tc, RegSource,
                                memloc.Area, memloc.Offset, false);
                        TopOfStack.Register = RegSource;
                        break;
                    }
                case Operator.EQ:
                case Operator.NE:
                case Operator.GE:
                case Operator.GT:
                case Operator.LE:
                case Operator.LT:
                case Operator.LT2:
                case Operator.GT2:
                case Operator.LE2:
                case Operator.GE2:
                case Operator.EQ2:
                case Operator.NE2:
                    {
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        // Real comparisons always use unsigned condition codes.
                        bool bSigned = Adapter.IsSigned(tc) && !Adapter.IsReal(tc);

                        PushAttributes();
                        Adapter.Generate(source);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();

                        Operator Code = op.Code;
                        // A memory operand on the left mirrors the comparison: mem < x is tested
                        // as x > mem.
                        if (bReverse)
                        {
                            switch (op.Code)
                            {
                                case Operator.GT:
                                case Operator.GT2:
                                    Code = Operator.LT;
                                    break;
                                case Operator.LT:
                                case Operator.LT2:
                                    Code = Operator.GT;
                                    break;
                                case Operator.GE:
                                case Operator.GE2:
                                    Code = Operator.LE;
                                    break;
                                case Operator.LE:
                                case Operator.LE2:
                                    Code = Operator.GE;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                            if (bJumpIfFalse)
                            {
                                Code = Adapter.NegateCondition(Code);
                            }
                            // Jump mode passes the possibly negated and mirrored code to
                            // CodeRegMemOp, while value mode passes op.Code.
                            m_cpu.CodeRegMemOp(Code, tc, Reg,
                                memloc.Area, memloc.Offset, false);
                            m_cpu.CodeJump(Code, bSigned, TopOfStack.Label);
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            if (!Adapter.IsReal(tc))
                            {
                                m_cpu.FreeRegister(Reg);
                            }
                            else
                            {
                                Assert(Reg == null, "Invalid register usage");
                            }
                        }
                        else
                        {

                            m_cpu.CodeRegMemOp(op.Code, tc, Reg,
                                memloc.Area, memloc.Offset, false);
                            Condition cond = m_cpu.TranslateCondition(Code, bSigned);
                            if (Adapter.IsReal(tc))
                            {
                                Assert(Reg == null, "Invalid register usage");
                                // An x87 comparison leaves no register behind, so the 0/1 result
                                // needs a new general register.
                                Reg = m_cpu.AllocateRegister(false);
                            }
                            m_cpu.CodeSetcc(cond, Reg);
                            TopOfStack.Register = Reg;
                        }
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Immediate forms for integer scalars whose literal operand fits a 32-bit immediate.
        /// Otherwise it returns false without code, and the general register path runs.
        /// </summary>
        private bool GenerateConstOp(IOperatorExpression op, ICompiledType type)
        {
            TypeClass tcOperator = op.Operands[0].Type.DeRefType.Class;
            if (Adapter.IsReal(tcOperator))
            {
                return false;
            }
            if (!Adapter.IsScalar(tcOperator))
            {
                return false;
            }
            switch (op.Code)
            {
                // constant allowed as second operand only
                case Operator.Shl:
                case Operator.Shr:
                case Operator.Rol:
                case Operator.Ror:
                case Operator.Sub:
                case Operator.Minus:
                    {
                        uint uiImmediate = 0;
                        // Only the right operand may be the literal here: x - 5 and x SHL 3
                        // qualify, 5 - x does not.
                        if (!op.Operands[1].IsLiteral || !GetLiteral(op.Operands[1].Literal(m_scope), tcOperator, out uiImmediate))
                        {
                            return false;
                        }
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();
                        if (op.Code == Operator.Ror && IsIntermediateResult(op.Operands[0]))
                        {
                            m_cpu.CodeExtendRegister(tcOperator, Reg);
                        }
                        m_cpu.CodeOperatorConst(op.Code, tcOperator, Reg, uiImmediate);
                        TopOfStack.Register = Reg;
                        break;
                    }
                // commutative operators, constant may be on either side
                case Operator.Add:
                case Operator.And:
                case Operator.Or:
                case Operator.Xor:
                case Operator.AndBit:
                case Operator.OrBit:
                case Operator.XorBit:
                case Operator.Plus:
                    {
                        uint uiImmediate = 0;
                        // Commutative operators accept the literal on either side: 3 + x generates
                        // x and then adds 3.
                        if (op.Operands[0].IsLiteral && GetLiteral(op.Operands[0].Literal(m_scope), tcOperator, out uiImmediate))
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Register Reg = TopOfStack.Register;
                            PopAttributes();
                            m_cpu.CodeOperatorConst(op.Code, tcOperator, Reg, uiImmediate);
                            TopOfStack.Register = Reg;
                        }
                        else if (op.Operands[1].IsLiteral && GetLiteral(op.Operands[1].Literal(m_scope), tcOperator, out uiImmediate))
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Register Reg = TopOfStack.Register;
                            PopAttributes();
                            m_cpu.CodeOperatorConst(op.Code, tcOperator, Reg, uiImmediate);
                            TopOfStack.Register = Reg;
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    }
                case Operator.EQ:
                case Operator.NE:
                case Operator.GE:
                case Operator.GT:
                case Operator.LE:
                case Operator.LT:
                case Operator.LT2:
                case Operator.GT2:
                case Operator.LE2:
                case Operator.GE2:
                case Operator.EQ2:
                case Operator.NE2:
                    {
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        uint uiImmediate = 0;
                        bool bSigned = false;
                        bool bReverse = false;
                        Register Reg = null;
                        // A literal on the left mirrors the comparison: 5 < x is tested as x > 5.
                        if (op.Operands[0].IsLiteral && GetLiteral(op.Operands[0].Literal(m_scope), tcOperator, out uiImmediate))
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Reg = TopOfStack.Register;
                            PopAttributes();
                            bSigned = Adapter.IsSigned(tcOperator);
                            bReverse = true;
                        }
                        else if (op.Operands[1].IsLiteral && GetLiteral(op.Operands[1].Literal(m_scope), tcOperator, out uiImmediate))
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Reg = TopOfStack.Register;
                            PopAttributes();
                            bSigned = Adapter.IsSigned(tcOperator);
                        }
                        else
                        {
                            return false;
                        }

                        Operator Code = op.Code;
                        if (bReverse)
                        {
                            switch (op.Code)
                            {
                                case Operator.GT:
                                case Operator.GT2:
                                    Code = Operator.LT;
                                    break;
                                case Operator.LT:
                                case Operator.LT2:
                                    Code = Operator.GT;
                                    break;
                                case Operator.GE:
                                case Operator.GE2:
                                    Code = Operator.LE;
                                    break;
                                case Operator.LE:
                                case Operator.LE2:
                                    Code = Operator.GE;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                            if (bJumpIfFalse)
                            {
                                Code = Adapter.NegateCondition(Code);
                            }
                            m_cpu.CodeJump(Code, tcOperator, Reg, uiImmediate, TopOfStack.Label);
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            m_cpu.FreeRegister(Reg);
                        }
                        else
                        {
                            // Value mode: the compare uses op.Code, and SETcc uses the possibly
                            // mirrored code, writing 0/1 into the operand's register.
                            m_cpu.CodeOperatorConst(op.Code, tcOperator, Reg, uiImmediate);
                            Condition cond = m_cpu.TranslateCondition(Code, bSigned);
                            m_cpu.CodeSetcc(cond, Reg);
                            TopOfStack.Register = Reg;
                        }
                        break;
                    }
                default:
                    return false;
            }

            return true;
        }

        private bool GenerateSSE2Op(IOperatorExpression op, int[] anNestingDepths, TypeClass tcOperator)
        {
            Assert(m_bSSE2, "Unsupported real operation");
            TypeClass type = op.Operands[0].Type.DeRefType.Class;
            Assert(Adapter.IsReal(type), "Invalid real operation");

            // The memory-operand form is tried first and handles the case when operand 1 lies in
            // non-relative memory.
            if (GenerateSSE2RegMemOp(op, tcOperator))
            {
                return true;
            }

            int nOperands = op.Operands.Length;

            switch (op.Code)
            {
                // square root
                case Operator.Sqrt:
                    Assert(nOperands == 1, "Only 1 operand expected");
                    {
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register RegTemp = TopOfStack.Register;
                        PopAttributes();
                        m_cpu.CodeSSE2RROp(op.Code, type, RegTemp, RegTemp);
                        TopOfStack.Register = RegTemp;
                    }
                    break;
                // Binary RR operations
                case Operator.Min:
                case Operator.Max:
                case Operator.Add:
                case Operator.Sub:
                case Operator.Mul:
                case Operator.Div:
                case Operator.Plus:
                case Operator.Minus:
                case Operator.Times:
                case Operator.Divide:
                    Assert(nOperands == 2, "2 operands expected");
                    {
                        Register Reg1 = null;
                        Register Reg2 = null;
                        // Unlike the integer and x87 paths, ties here generate operand 1 first;
                        // only a strictly deeper operand 0 goes first.
                        if (anNestingDepths[0] > anNestingDepths[1])
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Reg1 = TopOfStack.Register;
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Reg2 = TopOfStack.Register;
                            PopAttributes();
                        }
                        else
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Reg2 = TopOfStack.Register;
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Reg1 = TopOfStack.Register;
                            PopAttributes();
                        }

                        // The result stays in Reg1, the left operand, and Reg2 is freed.
                        m_cpu.CodeSSE2RROp(op.Code, type, Reg1, Reg2);
                        m_cpu.FreeRegister(Reg2);
                        TopOfStack.Register = Reg1;
                    }
                    break;
                // Comparisons
                case Operator.EQ:
                case Operator.NE:
                case Operator.GE:
                case Operator.GT:
                case Operator.LE:
                case Operator.LT:
                case Operator.LT2:
                case Operator.GT2:
                case Operator.LE2:
                case Operator.GE2:
                case Operator.EQ2:
                case Operator.NE2:
                    Assert(nOperands == 2, "2 operands expected");
                    {
                        bool bOptimizeJump = TopOfStack.OptimizeJump;
                        Register Reg1 = null;
                        Register Reg2 = null;
                        if (anNestingDepths[0] > anNestingDepths[1])
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Reg1 = TopOfStack.Register;
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Reg2 = TopOfStack.Register;
                            PopAttributes();
                        }
                        else
                        {
                            PushAttributes();
                            Adapter.Generate(op.Operands[1]);
                            Reg2 = TopOfStack.Register;
                            PopAttributes();

                            PushAttributes();
                            Adapter.Generate(op.Operands[0]);
                            Reg1 = TopOfStack.Register;
                            PopAttributes();
                        }

                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                            Operator Code = op.Code;
                            if (bJumpIfFalse)
                            {
                                Code = Adapter.NegateCondition(Code);
                            }
                            // The real type is passed so that CodeJump compares the two XMM
                            // registers.
                            m_cpu.CodeJump(Code, type, Reg1, Reg2, TopOfStack.Label);
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            m_cpu.FreeRegister(Reg1);
                            m_cpu.FreeRegister(Reg2);
                        }
                        else
                        {
                            m_cpu.CodeSSE2RROp(op.Code, type, Reg1, Reg2);
                            // SETcc writes a general register, so a new one receives 0/1, and both
                            // XMM operands are freed.
                            Register RegDest = m_cpu.AllocateRegister(false);
                            Condition cond = m_cpu.TranslateCondition(op.Code, false);
                            m_cpu.CodeSetcc(cond, RegDest);
                            m_cpu.FreeRegister(Reg1);
                            m_cpu.FreeRegister(Reg2);
                            TopOfStack.Register = RegDest;
                        }
                    }
                    break;
                // LIMIT for reals: MIN(MAX(MN, IN), MX)
                case Operator.Limit:
                    {
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register Reg1 = TopOfStack.Register;
                        PopAttributes();

                        PushAttributes();
                        Adapter.Generate(op.Operands[1]);
                        Register Reg2 = TopOfStack.Register;
                        PopAttributes();

                        m_cpu.CodeSSE2RROp(Operator.Max, type, Reg1, Reg2);
                        m_cpu.FreeRegister(Reg2);

                        PushAttributes();
                        Adapter.Generate(op.Operands[2]);
                        Register Reg3 = TopOfStack.Register;
                        PopAttributes();

                        m_cpu.CodeSSE2RROp(Operator.Min, type, Reg1, Reg3);
                        m_cpu.FreeRegister(Reg3);

                        TopOfStack.Register = Reg1;
                    }
                    break;
                // Unary operations
                case Operator.Abs:
                case Operator.Sin:
                case Operator.Cos:
                    Assert(nOperands == 1, "Only 1 operand expected");
                    {
                        PushAttributes();
                        Adapter.Generate(op.Operands[0]);
                        Register RegTemp = TopOfStack.Register;
                        PopAttributes();
                        // Unary SSE2 operations work in place, with no second register.
                        m_cpu.CodeSSE2RROp(op.Code, type, RegTemp, null);
                        TopOfStack.Register = RegTemp;
                    }
                    break;
                default:
                    Assert(false, "Unsupported real operation");
                    return false;
            }
            return true;
        }

        private bool GenerateSSE2RegMemOp(IOperatorExpression op, TypeClass tcOperator)
        {
            Assert(m_bSSE2, "Unsupported real operation");
            TypeClass type = op.Operands[0].Type.DeRefType.Class;
            Assert(Adapter.IsReal(type), "Invalid real operation");

            if (op.Operands.Length != 2)
            {
                return false;
            }

            IExpression source = null;
            IDataLocation memloc;
            // Only operand 1 can serve as the memory operand; unlike the integer form there is no
            // reversed case.
            memloc = op.Operands[1].DataLocation(Scope);
            if (memloc != null && !memloc.IsRelativ)
            {
                source = op.Operands[0];
            }
            else
                return false;

            switch (op.Code)
            {
                //unary Operations 
                case Operator.Sqrt:
                    Assert(op.Operands.Length == 1, "Only 1 operand expected");
                    {
                        Register Reg1 = m_cpu.AllocateRegister(true);
                        m_cpu.CodeSSE2RMemOp(op.Code, type, Reg1, memloc.Area, memloc.Offset);
                        TopOfStack.Register = Reg1;
                        break;
                    }
                //Binary operations
                case Operator.Min:
                case Operator.Max:
                case Operator.Add:
                case Operator.Sub:
                case Operator.Mul:
                case Operator.Div:
                case Operator.Plus:
                case Operator.Minus:
                case Operator.Times:
                case Operator.Divide:
                    Assert(op.Operands.Length == 2, "2 operands expected");
                    {
                        PushAttributes();
                        Adapter.Generate(source);
                        Register Reg1 = TopOfStack.Register;
                        PopAttributes();

                        m_cpu.CodeSSE2RMemOp(op.Code, type, Reg1, memloc.Area, memloc.Offset);
                        TopOfStack.Register = Reg1;
                        break;
                    }
                case Operator.EQ:
                case Operator.NE:
                case Operator.GE:
                case Operator.GT:
                case Operator.LE:
                case Operator.LT:
                case Operator.LT2:
                case Operator.GT2:
                case Operator.LE2:
                case Operator.GE2:
                case Operator.EQ2:
                case Operator.NE2:
                    {
                        bool bOptimizeJump = TopOfStack.OptimizeJump;

                        PushAttributes();
                        Adapter.Generate(source);
                        Register Reg = TopOfStack.Register;
                        PopAttributes();

                        Operator Code = op.Code;
                        if (bOptimizeJump)
                        {
                            Assert(TopOfStack.Label != null, "Label not known");
                            bool bJumpIfFalse = TopOfStack.JumpIfFalse;
                            if (bJumpIfFalse)
                            {
                                Code = Adapter.NegateCondition(Code);
                            }

                            m_cpu.CodeSSE2RMemOp(Code, type, Reg, memloc.Area, memloc.Offset);
                            m_cpu.CodeJump(Code, false, TopOfStack.Label);
                            TopOfStack.Register = null;
                            TopOfStack.Label = null;
                            m_cpu.FreeRegister(Reg);
                        }
                        else
                        {
                            // Value mode: after SETcc writes into a new general register, the XMM
                            // source is freed.
                            m_cpu.CodeSSE2RMemOp(op.Code, type, Reg, memloc.Area, memloc.Offset);
                            Condition cond = m_cpu.TranslateCondition(Code, false);
                            Register RegDest = m_cpu.AllocateRegister(false);
                            m_cpu.CodeSetcc(cond, RegDest);
                            TopOfStack.Register = RegDest;
                            m_cpu.FreeRegister(Reg);
                        }
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Generates code for a conversion expression
        /// </summary>
        /// <param name="conv">conversion expression to generate code for</param>
        public bool Generate(IConversionExpression conv)
        {
            string stName = "";
            TypeClass tcSpecial = TypeClass.None;
            // Conversions needing a library routine are expected to be routed elsewhere; reaching
            // here with one asserts.
            Assert(!NeedsExternalFunctionCall(conv, ref stName, ref tcSpecial), "Conversion needs external function call");
            // The conversion's attributes are copied to the inner expression before it is
            // generated and copied back afterwards, so labels or switch registers attached to
            // either node survive this extra layer.
            SetCGAttributes(conv.Exp, GetCGAttributes(conv));
            PushAttributes();
            Adapter.Generate(conv.Exp);
            Register Reg = TopOfStack.Register;
            PopAttributes();

            // The register returned by CodeConvert becomes the result; Reg is not freed here.
            Register RegResult = m_cpu.CodeConvert(Reg, conv.From, conv.To, conv.Implicit);
            TopOfStack.Register = RegResult;

            SetCGAttributes(conv, GetCGAttributes(conv.Exp));
            return true;
        }

        /// <summary>
        /// Generates code for a this expression
        /// </summary>
        /// <param name="thisexp">this expression to generate code for</param>
        /// <param name="expInstead">the expression that is used 'this time' instead of thisexp </param>
        public bool Generate(IThisExpression thisexp, IExpression expInstead)
        {
            PushAttributes();
            // THIS is generated as its replacement expression, whose register is handed up
            // unchanged.
            Adapter.Generate(expInstead);
            Register Reg = TopOfStack.Register;
            PopAttributes();
            TopOfStack.Register = Reg;
            return true;
        }

        /// <summary>
        /// Generates code for a caserange expression
        /// </summary>
        /// <param name="caserange">caserange expression to generate code for</param>
        public bool Generate(ICaseRangeExpression caserange)
        {
            // Tests the switch register against LOW..HIGH: below LOW or above HIGH jumps to stEnd,
            // and otherwise control jumps to the case's label. Example: range 3..7 with switch
            // value 5 reaches the label, while 8 passes to stEnd.
            string stEnd = Adapter.MakeUniqueLabel("__CaseRangeEnd__");

            // lower range
            TypeClass tc = caserange.Low.Type.Class;
            // The switch register and the target label were attached to this range by the case
            // label generator before generating it.
            Register Reg = GetRegSwitch(caserange);
            string stLabel = GetLabel(caserange);
            Assert(Reg != null, "Case range switch register == null");
            Assert(stLabel != null, "Case range switch label == null");
            uint uiImmediate = 0;

            // A literal bound that fits an immediate is compared directly. Otherwise the bound is
            // generated into a register, which is freed after the jump.
            if (caserange.Low.IsLiteral && GetLiteral(caserange.Low.Literal(m_scope), tc, out uiImmediate))
            {
                m_cpu.CodeJump(Operator.LT, tc, Reg, uiImmediate, stEnd);
            }
            else
            {
                PushAttributes();
                Adapter.Generate(caserange.Low);
                Register Reg1 = TopOfStack.Register;
                PopAttributes();
                m_cpu.CodeJump(Operator.LT, tc, Reg, Reg1, stEnd);
                m_cpu.FreeRegister(Reg1);
            }

            // upper range
            tc = caserange.High.Type.Class;
            if (caserange.High.IsLiteral && GetLiteral(caserange.High.Literal(m_scope), tc, out uiImmediate))
            {
                m_cpu.CodeJump(Operator.GT, tc, Reg, uiImmediate, stEnd);
            }
            else
            {
                PushAttributes();
                Adapter.Generate(caserange.High);
                Register Reg2 = TopOfStack.Register;
                PopAttributes();
                m_cpu.CodeJump(Operator.GT, tc, Reg, Reg2, stEnd);
                m_cpu.FreeRegister(Reg2);
            }

            m_cpu.CodeJump(stLabel);
            m_cpu.DefineLabel(stEnd);

            return true;
        }

        /// <summary>
        /// Generates code for a caselabel statement
        /// </summary>
        /// <param name="caselabel">caselabel statement to generate code for</param>
        public bool Generate(ICaseLabelStatement caselabel)
        {
            Register Reg = GetRegSwitch(caselabel);
            Assert(Reg != null, "Case label switch register == null");

            // Generate code for generic case labels
            bool bGenericLabels = false;
            // One unique label per label group. Every entry that does not already have a label
            // (jump-table entries do) jumps to it on a match.
            string stLabel = Adapter.MakeUniqueLabel("CASE");
            for (int i = 0; i < caselabel.cases.Length; i++)
            {
                TypeClass tc = caselabel.cases[i].Type.Class;
                // Entries labelled by GenerateJumpTable are skipped, since the table already
                // dispatches them.
                if (GetLabel(caselabel.cases[i]) == null)
                {
                    string stText;
                    if (m_bDisassemble)
                    {
                        stText = caselabel.cases[i].ToString();
                        AppendComment(stText);
                    }

                    uint uiImmediate = 0;
                    if (caselabel.cases[i].IsLiteral && GetLiteral(caselabel.cases[i].Literal(m_scope), tc, out uiImmediate))
                    {
                        m_cpu.CodeJump(Operator.EQ, tc, Reg, uiImmediate, stLabel);
                    }
                    else
                    {
                        // Push label to generated expression
                        SetRegSwitch(caselabel.cases[i], Reg);
                        // The register and label attached here are read by range expressions,
                        // which emit their own jumps and leave no register, so RegLabel is then
                        // null.
                        SetLabel(caselabel.cases[i], stLabel);

                        PushAttributes();
                        Adapter.Generate(caselabel.cases[i]);
                        Register RegLabel = TopOfStack.Register;
                        PopAttributes();

                        // A non-literal single value comes back as a register, is compared with
                        // the switch register and is freed.
                        if (RegLabel != null)
                        {
                            m_cpu.CodeJump(Operator.EQ, tc, RegLabel, Reg, stLabel);
                            m_cpu.FreeRegister(RegLabel);
                        }
                    }
                    bGenericLabels = true;
                }
            }
            // The group label is recorded only if some entry uses it, so the second pass of the
            // CASE defines it only when needed.
            if (bGenericLabels)
            {
                SetLabel(caselabel, stLabel);
            }
            return true;
        }

        /// <summary>
        /// Generates code for a case statement
        /// </summary>
        /// <param name="casest">case statement to generate code for</param>
        public bool Generate(ICaseStatement casest)
        {
            string stCASE = Adapter.GetOperatorText(Operator.Case);
            string stOF = Adapter.GetOperatorText(Operator.CaseOf);
            if (m_bDisassemble)
            {
                string stDisasText = string.Format("{0} ({1}) {2}", stCASE,
                    casest.Switch.ToString(), stOF);
                AppendComment(stDisasText);
            }

            string stEND = Adapter.GetOperatorText(Operator.EndCase);
            string stEndLabel = Adapter.MakeUniqueLabel(stEND);

            // The switch value is evaluated once into Reg, and all tables, labels and ranges
            // compare against that register.
            PushAttributes();
            Adapter.Generate(casest.Switch);
            Register Reg = TopOfStack.Register;
            PopAttributes();

            // generate non-generic case labels
            GenerateJumpTable(casest, Reg);

            // visit nodes in the first pass for case labels
            ICase[] cases = casest.Cases;
            // First pass: only comparison and jump code. All tests end up together at the top and
            // the bodies follow afterwards.
            foreach (ICase c in cases)
            {
                // transfer location of switch expression to visitor, we need it for generic
                // labels and it is not available in labels any more
                SetRegSwitch(c.Label, Reg);
                // generate code for case label
                PushAttributes();
                Adapter.Generate(c.Label);
                PopAttributes();
            }

            // Freed after all comparisons, before the ELSE code and the bodies, which do not read
            // it.
            m_cpu.FreeRegister(Reg);

            // Jump to last "else"
            if (casest.Else != null)
            {
                // The ELSE code follows directly after the tests, because control reaches it only
                // when no test matched.
                if (m_bDisassemble)
                {
                    AppendComment(Adapter.GetOperatorText(Operator.ELSE));
                }
                m_cpu.DefineBreakpoint(casest.Else);
                PushAttributes();
                Adapter.Generate(casest.Else);
                PopAttributes();
                m_cpu.CodeJump(stEndLabel);
            }
            else
            {
                m_cpu.CodeJump(stEndLabel);
            }

            // visit nodes in second pass for controlled statements
            for (int i = 0; i < cases.Length; ++i)
            {
                // Second pass: each body is preceded by its group label and the labels of its
                // individual entries. Every body except the last jumps to the end, and the last
                // falls through to the end label.
                ICase c = cases[i];
                string stLabel = GetLabel(c.Label);
                if (stLabel != null)
                {
                    m_cpu.DefineLabel(stLabel);
                }
                for (int j = 0; j < c.Label.cases.Length; ++j)
                {
                    string stSubLabel = GetLabel(c.Label.cases[j]);
                    if (stSubLabel != null)
                    {
                        m_cpu.DefineLabel(stSubLabel);
                    }
                }
                m_cpu.DefineBreakpoint(c.Controlled);
                PushAttributes();
                Adapter.Generate(c.Controlled);
                PopAttributes();
                if (i != cases.Length - 1)
                {
                    m_cpu.CodeJump(stEndLabel);
                }
            }
            if (m_bDisassemble)
            {
                AppendComment(stEND);
            }
            m_cpu.DefineLabel(stEndLabel);
            return true;
        }

        /// <summary>
        /// Generates code for a CASE expression consisting only of simple numeric labels.
        /// </summary>
        /// <param name="casest">case statement</param>
        private void GenerateJumpTable(ICaseStatement casest, Register RegSwitch)
        {
            TypeClass tcSwitch = casest.Switch.Type.Class;
            // The adapter groups literal labels into tables, with 5 passed to MakeJumpTables. Each
            // table is emitted with CodeJumpTable on the switch register before any other test.
            IJumpTable[] tables = Adapter.MakeJumpTables(casest, 5);

            for (int i = 0; i < tables.Length; i++)
            {
                JumpTable tbl = new JumpTable(tcSwitch, tables[i].Start, tables[i].End);
                for (int j = 0; j < tables[i].Count; j++)
                {
                    // Each entry gets its own label with the table index appended. It is attached
                    // to the entry, so the label pass skips it and the second pass defines it
                    // before the body.
                    string stLabel = Adapter.MakeUniqueLabel("JT") + "_" + i.ToString();
                    ulong ulValue = GetLiteral(tables[i][j].Literal(m_scope));
                    // Each entry must lie within [Start, End] of its table.
                    Assert((long)ulValue >= tables[i].Start && (long)ulValue <= tables[i].End,
                        "Unknown jumptable entry");
                    SetLabel(tables[i][j], stLabel);
                    tbl.AddLabel(stLabel, (long)ulValue);
                }
                m_cpu.CodeJumpTable(RegSwitch, tbl);
            }
        }

        public bool Generate(IBreakPointStatement bpstate)
        {
            // Only records a breakpoint position; no instructions are emitted.
            m_cpu.DefineBreakpoint(bpstate);
            return true;
        }

        #endregion

        #region Casting

        /// <summary>
        /// Checks whether a conversion has to be performed as an implicit call of a function
        /// </summary>
        /// <param name="conv">conversion expression to check</param>
        /// <param name="stFunctionName">name of function to call</param>
        /// <param name="tcWithType">type</param>
        public bool NeedsExternalFunctionCall(IConversionExpression conv, ref string stFunctionName, ref TypeClass tcWithType)
        {
            // Are types equal or only size is different
            TypeClass tcFrom = conv.From;
            TypeClass tcTo = conv.To;
            // Identical types, or one real to another, never need a call and are handled inline by
            // CodeConvert.
            if (tcFrom == tcTo)
            {
                return false;
            }

            if (Adapter.IsReal(tcFrom) && Adapter.IsReal(tcTo))
            {
                return false;
            }

            stFunctionName = string.Empty;
            tcWithType = TypeClass.None;
            // Dispatch checks the source first: STRING and WSTRING sources always need a call. For
            // other sources, STRING and WSTRING targets need one, then LREAL and REAL sources,
            // then conversions to reals. Finally only 64-bit integer to TOD needs a call.
            switch (tcFrom)
            {
                // STRING_TO_...
                case TypeClass.STRING:
                    switch (tcTo)
                    {
                        // STRING_TO_REAL
                        case TypeClass.REAL:
                            stFunctionName = CGConstants.string_to_real32;
                            return true;
                        // STRING_TO_LREAL
                        case TypeClass.LREAL:
                            stFunctionName = CGConstants.string_to_real64;
                            return true;
                        // STRING_TO_WSTRING
                        case TypeClass.WSTRING:
                            stFunctionName = CGConstants.string_to_wstring;
                            return true;
                        // STRING_TO_ANY64
                        case TypeClass.LWORD:
                        // 64-bit targets use the any64 routine and every other target the any32
                        // one. tcWithType tells the routine which type to produce.
                        case TypeClass.LINT:
                        case TypeClass.ULINT:
                        case TypeClass.LTIME:
                            tcWithType = tcTo;
                            stFunctionName = CGConstants.string_to_any64;
                            return true;

                        default:
                            tcWithType = tcTo;
                            stFunctionName = CGConstants.string_to_any32;
                            return true;
                    }
                // WSTRING_TO_...
                case TypeClass.WSTRING:
                    switch (tcTo)
                    {
                        // WSTRING_TO_REAL
                        case TypeClass.REAL:
                            stFunctionName = CGConstants.wstring_to_real32;
                            return true;
                        // WSTRING_TO_LREAL
                        case TypeClass.LREAL:
                            stFunctionName = CGConstants.wstring_to_real64;
                            return true;
                        // WSTRING_TO_STRING
                        case TypeClass.STRING:
                            stFunctionName = CGConstants.wstring_to_string;
                            return true;
                        // WSTRING_TO_ANY64
                        case TypeClass.LWORD:
                        case TypeClass.LINT:
                        case TypeClass.ULINT:
                        case TypeClass.LTIME:
                            tcWithType = tcTo;
                            stFunctionName = CGConstants.wstring_to_any64;
                            return true;

                        default:
                            tcWithType = tcTo;
                            stFunctionName = CGConstants.wstring_to_any32;
                            return true;
                    }
                default:
                    switch (tcTo)
                    {
                        // ..._TO_STRING
                        case TypeClass.STRING:
                            {
                                switch (tcFrom)
                                {
                                    // REAL_TO_STRING
                                    case TypeClass.REAL:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.new_real32_to_string;
                                        return true;
                                    // LREAL_TO_STRING
                                    case TypeClass.LREAL:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.real64_to_string;
                                        return true;
                                    // ANY64_TO_STRING
                                    case TypeClass.LWORD:
                                    case TypeClass.LINT:
                                    case TypeClass.ULINT:
                                    case TypeClass.LTIME:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.any64_to_string;
                                        return true;
                                    default:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.any32_to_string;
                                        return true;
                                }
                            }
                        // ..._TO_WSTRING
                        case TypeClass.WSTRING:
                            {
                                switch (tcFrom)
                                {
                                    // REAL_TO_WSTRING
                                    case TypeClass.REAL:
                                        tcWithType = tcFrom;
                                        if (bVersionGreaterEqualV35400)
                                        {
                                            stFunctionName = CGConstants.new_real32_to_wstring;
                                        }
                                        else
                                        {
                                            stFunctionName = CGConstants.real32_to_wstring;
                                        }
                                        return true;
                                    // LREAL_TO_WSTRING
                                    case TypeClass.LREAL:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.real64_to_wstring;
                                        return true;
                                    // ANY64_TO_WSTRING
                                    case TypeClass.LWORD:
                                    case TypeClass.LINT:
                                    case TypeClass.ULINT:
                                    case TypeClass.LTIME:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.any64_to_wstring;
                                        return true;
                                    default:
                                        tcWithType = tcFrom;
                                        stFunctionName = CGConstants.any32_to_wstring;
                                        return true;
                                }
                            }
                        default:
                            switch (tcFrom)
                            {
                                // LREAL_TO_...
                                case TypeClass.LREAL:
                                    switch (tcTo)
                                    {
                                        case TypeClass.LWORD:
                                        case TypeClass.LINT:
                                        case TypeClass.ULINT:
                                        case TypeClass.LTIME:
                                            // LTIME is handed to the routine as LWORD; the other
                                            // 64-bit types are passed as themselves.
                                            if (tcTo == TypeClass.LTIME)
                                            {
                                                tcWithType = TypeClass.LWORD;
                                            }
                                            else
                                            {
                                                tcWithType = tcTo;
                                            }
                                            stFunctionName = CGConstants.real64_to_any64;
                                            return true;
                                        case TypeClass.REAL:
                                            return false;
                                        default:
                                            tcWithType = tcTo;
                                            stFunctionName = CGConstants.real64_to_any32;
                                            return true;
                                    }
                                // REAL_TO_...
                                case TypeClass.REAL:
                                    switch (tcTo)
                                    {
                                        case TypeClass.LWORD:
                                        case TypeClass.LINT:
                                        case TypeClass.ULINT:
                                        case TypeClass.LTIME:
                                            if (tcTo == TypeClass.LTIME)
                                            {
                                                tcWithType = TypeClass.LWORD;
                                            }
                                            else
                                            {
                                                tcWithType = tcTo;
                                            }
                                            stFunctionName = CGConstants.real32_to_any64;
                                            return true;
                                        case TypeClass.LREAL:
                                            return false;
                                        default:
                                            tcWithType = tcTo;
                                            stFunctionName = CGConstants.real32_to_any32;
                                            return true;
                                    }
                                default:
                                    switch (tcTo)
                                    {
                                        // ..._TO_LREAL
                                        case TypeClass.LREAL:
                                            switch (tcFrom)
                                            {
                                                case TypeClass.LWORD:
                                                case TypeClass.LINT:
                                                case TypeClass.ULINT:
                                                case TypeClass.LTIME:
                                                    if (tcFrom == TypeClass.LTIME)
                                                    {
                                                        tcWithType = TypeClass.LWORD;
                                                    }
                                                    else
                                                    {
                                                        tcWithType = tcFrom;
                                                    }
                                                    stFunctionName = CGConstants.any64_to_real64;
                                                    return true;
                                                default:
                                                    // signed integer conversion is done inline with SSE2
                                                    if (m_bSSE2 && Adapter.IsSigned(tcFrom))
                                                    {
                                                        return false;
                                                    }
                                                    tcWithType = tcFrom;
                                                    stFunctionName = CGConstants.any32_to_real64;
                                                    return true;
                                            }
                                        // ..._TO_REAL
                                        case TypeClass.REAL:
                                            switch (tcFrom)
                                            {
                                                case TypeClass.LWORD:
                                                case TypeClass.LINT:
                                                case TypeClass.ULINT:
                                                case TypeClass.LTIME:
                                                    if (tcFrom == TypeClass.LTIME)
                                                    {
                                                        tcWithType = TypeClass.LWORD;
                                                    }
                                                    else
                                                    {
                                                        tcWithType = tcFrom;
                                                    }
                                                    stFunctionName = CGConstants.any64_to_real32;
                                                    return true;
                                                default:
                                                    // signed integer conversion is done inline with SSE2
                                                    if (m_bSSE2 && Adapter.IsSigned(tcFrom))
                                                    {
                                                        return false;
                                                    }
                                                    tcWithType = tcFrom;
                                                    stFunctionName = CGConstants.any32_to_real32;
                                                    return true;
                                            }
                                        // ANY to ...
                                        default:
                                            // Among the remaining integer conversions, only 64-bit
                                            // to TOD needs a call. All others return false and are
                                            // done inline by CodeConvert.
                                            switch (tcFrom)
                                            {
                                                // from 64 bit to ...
                                                case TypeClass.LWORD:
                                                case TypeClass.LINT:
                                                case TypeClass.ULINT:
                                                case TypeClass.LTIME:
                                                    if (tcTo == TypeClass.TOD)
                                                    {
                                                        tcWithType = tcTo;
                                                        stFunctionName = CGConstants.int64_to_any32;
                                                        return true;
                                                    }
                                                    return false;
                                                default:
                                                    return false;
                                            }
                                    }
                            }
                    }
            }
        }

        private bool UseSSE(TypeClass tc)
        {
            // True only for real types with SSE2 on; integers always give false.
            return bSSE2 && Adapter.IsReal(tc);
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Helper functions to get literal from literal expression value.
        /// </summary>
        /// <param name="literal">literal expression value</param>
        /// <returns>literal converted to ulong</returns>
        private ulong GetLiteral(ILiteralValue literal)
        {
            // A signed value comes back as its bit pattern. Other kinds assert and return
            // ulong.MaxValue.
            switch (literal.KindOf)
            {
                case KindOfLiteral.SignedLong:
                    return (ulong)literal.SignedLong;
                case KindOfLiteral.UnsignedLong:
                    return literal.UnsignedLong;
                default:
                    Assert(false, "Unknown literal!");
                    return ulong.MaxValue;
            }
        }

        /// <summary>
        /// Helper functions to get literal from literal expression value.
        /// </summary>
        /// <param name="literal">literal expression value</param>
        /// <returns>true if the literal fits into an immediate value</returns>
        private bool GetLiteral(ILiteralValue literal, TypeClass tc, out uint uiImmediate)
        {
            // A literal becomes an immediate only if it fits 32 bits for the target width. For
            // 64-bit types FitsIn32BitsSignedUL decides. For narrower types a signed value must
            // lie in int range and an unsigned one in uint range. Example: unsigned 3000000000
            // fits a DWORD immediate, and signed -1 for DINT becomes 0xFFFFFFFF.
            uiImmediate = 0;
            switch (literal.KindOf)
            {
                case KindOfLiteral.Boolean:
                    {
                        if (literal.Bool)
                        {
                            uiImmediate = 1;
                        }
                        return true;
                    }
                case KindOfLiteral.SignedLong:
                    if (Adapter.IsLInteger(tc))
                    {
                        if (!m_cpu.FitsIn32BitsSignedUL((ulong)literal.SignedLong))
                        {
                            return false;
                        }
                    }
                    else if (literal.SignedLong > int.MaxValue || literal.SignedLong <
                        int.MinValue)
                    {
                        return false;
                    }
                    uiImmediate = (uint)literal.SignedLong;
                    return true;
                case KindOfLiteral.UnsignedLong:
                    if (Adapter.IsLInteger(tc))
                    {
                        if (!m_cpu.FitsIn32BitsSignedUL(literal.UnsignedLong))
                        {
                            return false;
                        }
                    }
                    else if (literal.UnsignedLong > uint.MaxValue)
                    {
                        return false;
                    }
                    uiImmediate = (uint)literal.UnsignedLong;
                    return true;
                // Floats and strings never become immediates.
                case KindOfLiteral.Float:
                case KindOfLiteral.String:
                    // not supported at the moment
                    return false;
                default:
                    Assert(false, "Unknown literal!");
                    return false;
            }

        }

        /// <summary>
        /// Cast code generator dependant attributes to common interface
        /// for coselecting labels and jump table positions etc.
        /// </summary>
        /// <param name="expr">expression to cast</param>
        /// <returns>code generator dependant attributes</returns>
        private ExpressionAttribures GetCGAttributes(IExprement expr)
        {
            // Per-expression storage kept by the adapter. The as-cast yields null when none is
            // attached or when it has another type.
            return Adapter.GetCGAttributes(expr) as ExpressionAttribures;
        }

        /// <summary>
        /// Convert code generator attributes to coder specific.
        /// </summary>
        /// <param name="expr">expression to cast</param>
        /// <returns>coder specific attributes</returns>
        private void SetCGAttributes(IExprement expr, ExpressionAttribures attr)
        {
            Adapter.SetCGAttributes(expr, attr);
        }

        /// <summary>
        /// Override default access mode of expression to use
        /// </summary>
        /// <param name="expr">expression to cast</param>
        /// <returns>coder specific attributes</returns>
        private void OverwriteAccessMode(IExpression expr, AccessModeFlags am)
        {
            // Creates the attribute object on first use, as SetRegSwitch and SetLabel also do.
            // GenerateBitAccess sets the override just before generating the expression.
            ExpressionAttribures attr = GetCGAttributes(expr);
            if (attr == null)
            {
                attr = new ExpressionAttribures();
                SetCGAttributes(expr, attr);
            }
            attr.OverwriteAM = am;
        }

        /// <summary>
        /// Helper function to remember calculated register for later runthroughs(dependent part) to find them back.
        /// </summary>
        /// <param name="RegSwitch">switch expression register</param>
        private void SetRegSwitch(IExprement expr, Register RegSwitch)
        {
            ExpressionAttribures attr = GetCGAttributes(expr);
            if (attr == null)
            {
                attr = new ExpressionAttribures();
                SetCGAttributes(expr, attr);
            }
            attr.RegSwitch = RegSwitch;
        }

        /// <summary>
        /// Helper function to remember calculated register for later runthroughs(dependent part) to find them back.
        /// </summary>
        /// <returns>switch expression register or null if unknown</returns>
        private Register GetRegSwitch(IExprement expr)
        {
            // Null when no register has been attached to the expression.
            ExpressionAttribures attr = GetCGAttributes(expr);
            if (attr == null)
            {
                return null;
            }
            return attr.RegSwitch;
        }

        /// <summary>
        /// Helper function to remember calculated labels for later runthroughs(dependent part) to find them back.
        /// </summary>
        /// <param name="stLabel">label</param>
        private void SetLabel(IExprement expr, string stLabel)
        {
            ExpressionAttribures attr = GetCGAttributes(expr);
            if (attr == null)
            {
                attr = new ExpressionAttribures();
                SetCGAttributes(expr, attr);
            }
            attr.Label = stLabel;
        }

        /// <summary>
        /// Helper function to remember calculated labels for later runthroughs(dependent part) to find them back.
        /// </summary>
        /// <returns>label or null if unknown</returns>
        private string GetLabel(IExprement expr)
        {
            ExpressionAttribures attr = GetCGAttributes(expr);
            if (attr == null)
            {
                return null;
            }
            return attr.Label;
        }



        /// <summary>
        /// Check if expression is an intermediate result and no real expression of source code.
        /// This is needed to distinct, if automatic explicit cast should be performed or not.
        /// </summary>
        /// <param name="expr">Expression to check</param>
        /// <returns>true if expression is an intermediate result</returns>
        public bool IsIntermediateResult(IExpression expr)
        {
            if (bVersionGreaterEqualV35100)
            {
                if (m_codeadapter is ICodeAdapter6)
                {
                    object o = ((ICodeAdapter6)m_codeadapter).GetExpressionProperty(ExpressionProperties.IntermediateResult, expr);
                    if (o != null && o is bool)
                        return (bool)o;
                }
            }
            return false;
        }

        /// <summary>
        /// Check for signature if exception mechanism should be included.
        /// </summary>
        /// <param name="signToCall">Signature of called POU</param>
        /// <returns>true if exception mechanism should use, otherwise false</returns>
        public bool GenerateExceptionInfo(ISignature signToCall)
        {
            return (bVersionGreaterEqualV35100 && (m_codeadapter is ICodeAdapter6)
                && ((ICodeAdapter6)m_codeadapter).GenerateExceptionInfo(signToCall));
        }

        /// <summary>
        /// true if the given POU can be used with C++ consistent parameter passing(= base pointer passing)
        /// </summary>
        /// <param name="sign">sign</param>
        /// <returns></returns>
        public bool CPPCompatible(ISignature sign)
        {
            // Only programs and methods qualify; the attribute on any other POU type has no effect
            // here.
            if (sign.HasAttribute(CompileAttributes.ATTRIBUTE_CPPCOMPATIBLE))
            {
                if (((((sign.POUType == Operator.Program)
                    || (sign.POUType == Operator.Method)))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// C++ compatible and call via function pointer
        /// </summary>
        /// <param name="sign"></param>
        /// <returns></returns>
        public bool CPPExternal(ISignature sign)
        {
            // Same type restriction as CPPCompatible, but for the external attribute.
            if (sign.HasAttribute(CompileAttributes.ATTRIBUTE_CPPEXTERNAL))
            {
                if (((((sign.POUType == Operator.Program)
                    || (sign.POUType == Operator.Method)))))
                {
                    return true;
                }
            }
            return false;
        }

        public bool DisassembleCode(ICompiledCode2 code, IBreakpointList2 bplist, ICompiledPOU5 cpou, System.IO.TextWriter textwriter)
        {
            // The code stream is handed to the disassembler together with the breakpoints and the
            // POU, which write the text to textwriter.
            System.IO.Stream stream = code.GetCode();
            return Codex86_64Disassembler.DisassembleCodeBuffer(stream, bplist, cpou, textwriter);
        }

        #endregion

        public bool GenerateDisassembleCode
        {
            get
            {
                // Reports whether source text is written into the listing.
                return m_bDisassemble;
            }
            set
            {
                m_bDisassemble = value;
            }
        }

        public void GenerateProgramCounter()
        {
        }

        public bool FPUSupport
        {
            // Always true: real values are supported, through SSE2 or the FPU stack.
            get { return true; }
        }

        #region ICodegenerator4 Members
        /// <summary>
        /// List of library function names to link (if necessary) always
        /// </summary>
        public string[] FunctionsToLinkAlways
        {
            // Returns a new empty array on every call.
            get { return new string[0]; }
        }
        #endregion


        public bool SupportSetNextStatement
        {
            get
            {
                return false;
            }
        }
        #region ICodegenerator5 Members
        /// <summary>
        /// Size of values on stack ( we need to align the stack, so we might need to allocate more memory )
        /// </summary>
        public int RegisterSize
        {
            get
            {
                // 8 bytes, the size of a general-purpose register, matching the 8-byte argument
                // and save slots.
                return 8;
            }
        }


        public bool GetProperty(CodegeneratorProperties cgpProperty)
        {
            // Only SupportCPPCompatible is reported as supported.
            if (cgpProperty == CodegeneratorProperties.SupportCPPCompatible)
            {
                return true;
            }
            return false;
        }

        public int GetExternalInputSize(int iIndexInput, IVariable varInput)
        {
            // Every external input takes one 8-byte slot whatever its index or type, matching the
            // 8-byte steps used for stack arguments.
            return 8;
        }

        #endregion


        public void Assert(bool bAssert, string stError)
        {
            // Assertions are forwarded to the CPU object, which decides how a failed one is
            // reported.
            m_cpu.Assert(bAssert, stError);
        }
    }
}
