/*
 * Generates ARM64 code for each POU, tracking register use, a cached global data base in R_GP and
 * the code generator's own stack depth. Setup reads target settings and Initialize binds the front
 * end, adapter and scope, builds the register pool and creates the fixed registers; both must run
 * before any POU is generated. GeneratePOUProlog then resets all per-POU state, emits the frame
 * setup and appends an empty placeholder for register saves. While the body is generated, register
 * allocation, InstancePointer and GetGlobalDataPointer record what was used. GeneratePOUEpilog
 * turns that record into pushes inside the placeholder and matching pops before the return.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeARM64 {
  /// <summary>
  /// Code generator for ARM64 architecture.
  /// </summary>
  [TypeGuid("{A371AE3C-17DA-4847-AE8B-E9EC561C936C}")]
  public partial class CodeARM64: IRiscBackEnd12, IRiscBackEndMisalignedAccess, ITryCatchBackEnd, IRiscBackEndExceptionInfo, IRiscBackEndVectorUnit {

    /// <summary>
    /// Bound by Initialize through 'as' casts, so each is null when the passed object lacks the
    /// richer interface; _code and _constantTable are replaced at each GeneratePOUProlog.
    /// </summary>
    private IRiscFrontEnd2 _frontend;
    private ICodeAdapter4 _adapter;
    private IRegisterManager3 _regman;
    private IScope _scope;
    private IRiscCompiledCode5 _code;
    private ConstantTable _constantTable;

    private IRiscFrontEnd2 FrontEnd { get { return _frontend; } }
    private IRegisterManager3 RegMan { get { return _regman; } }
    public ICodeAdapter4 Adapter { get { return _adapter; } }
    private IScope Scope { get { return _scope; } }
    private IRiscCompiledCode5 Code { get { return _code; } }
    private ConstantTable ConstantTable { get { return _constantTable; } }
    private GlobalDataInfo GlobalDataInfo { get { return _globaldatainfo; } }

    /// <summary>
    /// Static, so every instance shares these and each Initialize call overwrites them; R_SP and
    /// R_ZERO both use number 31.
    /// </summary>
    static IRegister R_PRM;
    static IRegister R_GP;
    static IRegister R_IP;
    static IRegister R_FP;
    static IRegister R_BP;
    static IRegister R_SP;
    static IRegister R_LR;
    static IRegister R_ZERO;
    /// <summary>
    /// Set by Setup when the ExternalLinkage setting names DIV or FDIV; they are never cleared
    /// here.
    /// </summary>
    bool m_bDIVExternal;
    bool m_bFDIVExternal;

    public bool bVersionGreaterEqualV351540 {
      get { return APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 15, 40); }
    }



    /// <summary>
    /// Set as a side effect of reading InstancePointer, so the epilog adds R_IP to the saved
    /// registers only when the body used it.
    /// </summary>
    bool _bInstancePointerUsed;
    /// <summary>
    /// Current and peak code generator stack depth; the epilog stores the peak on the POU and
    /// asserts the current depth is back to zero.
    /// </summary>
    int _nCodegenStack;
    int _nMaxCodegenStack;
    /// <summary>
    /// Placeholder appended in the prolog and filled by the epilog, once the set of registers to
    /// save is known.
    /// </summary>
    MultipleInstructionEntry _mieProlog;
    Int64Union _unionOpConst = new Int64Union();
    public void Setup(ITargetSettings targetSettings) {
      // With no settings, nothing is read and earlier values stay in place.
      if (targetSettings == null) {
        return;
      }
      MotorolaByteOrder = LocalTargetSettings.MotorolaByteOrder.GetBoolValue(targetSettings);
      _nStackAlignment = LocalTargetSettings.StackAlignment.GetIntValue(targetSettings);
      // evaluate external linkage string
      string stExtLinkage = LocalTargetSettings.ExternalLinkage.GetStringValue(targetSettings);
      if (stExtLinkage != string.Empty) {
        // Tokens are split on commas, trimmed and upper-cased, so " div , Fdiv" sets both flags;
        // other tokens are ignored.
        foreach (string stToken in stExtLinkage.Split(new char[] { ',' })) {
          string stFunc = stToken.Trim().ToUpperInvariant();
          if(stFunc == "DIV") {
            m_bDIVExternal = true;
          }
          if (stFunc == "FDIV") {
            m_bFDIVExternal = true;
          }
        }
      }

    }

    public void Initialize(IRiscFrontEnd frontend, ICodeAdapter adapter, IScope scope) {
      _frontend = frontend as IRiscFrontEnd2;
      _adapter = adapter as ICodeAdapter4;
      _scope = scope;
      // Must run before the fixed registers below, which are created through this manager but not
      // passed to AddRegister, so they stay outside the allocation pool.
      _regman = CreateRegisterManager();
      R_PRM = RegMan.CreateRegister(0, RegisterType.GP);
      Assert(R_PRM.Num == 0, "Invalid link register");
      R_GP = RegMan.CreateRegister(26, RegisterType.GP);
      // GP, IP and BP must be callee-saved so their values survive calls that the generated code
      // makes.
      Assert(IsCalleeSavedRegister(R_GP), "Invalid global data pointer register");
      R_IP = RegMan.CreateRegister(27, RegisterType.GP);
      Assert(IsCalleeSavedRegister(R_IP), "Invalid instance pointer register");
      R_BP = RegMan.CreateRegister(28, RegisterType.GP);
      Assert(IsCalleeSavedRegister(R_BP), "Invalid breakpoint register");
      R_FP = RegMan.CreateRegister(29, RegisterType.GP);
      Assert(R_FP.Num == 29, "Invalid frame pointer register");
      R_LR = RegMan.CreateRegister(30, RegisterType.GP);
      Assert(R_LR.Num == 30, "Invalid link register");
      R_SP = RegMan.CreateRegister(31, RegisterType.GP);
      Assert(R_SP.Num == 31, "Invalid stack pointer register");
      R_ZERO = RegMan.CreateRegister(31, RegisterType.GP);
      Assert(R_SP.Num == 31, "Invalid XZR");
    }

		/// <summary>
		/// Creates a standard register manager for AArch64 architecture.
		/// </summary>
		private IRegisterManager3 CreateRegisterManager() {
      // Only registers passed to AddRegister can be allocated; GP 19 to 25 come first, then 18
      // down to 8, while 26 to 31 stay reserved for the fixed roles.
      IRegisterManager3 manager = FrontEnd.CreateDefaultRegisterManager() as IRegisterManager3;
      // General Purpose Registers

      // Callee saved:
      manager.AddRegister(manager.CreateRegister(19, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(20, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(21, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(22, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(23, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(24, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(25, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(18, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(17, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(16, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(15, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(14, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(13, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(12, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(11, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(10, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(9, RegisterType.GP));
      manager.AddRegister(manager.CreateRegister(8, RegisterType.GP));

      // Floating Point Registers

      manager.AddRegister(manager.CreateRegister(8, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(9, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(10, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(11, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(12, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(13, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(14, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(15, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(16, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(17, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(18, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(19, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(20, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(21, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(22, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(23, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(24, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(25, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(26, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(27, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(28, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(29, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(30, RegisterType.FP));
      manager.AddRegister(manager.CreateRegister(31, RegisterType.FP));
      return manager;
    }

    private bool IsCalleeSavedRegister(IRegister reg) {
      // GP 19 to 28 and FP 8 to 15 count as callee-saved, so GP 26 gives true and GP 18 gives
      // false; any other register type raises an internal error and gives false.
      if (reg.Type == RegisterType.GP) {
        if (reg.Num >= 19 && reg.Num <= 28) {
          return true;
        }
      } else if (reg.Type == RegisterType.FP) {
        if (reg.Num >= 8 && reg.Num <= 15) {
          return true;
        }
      } else {
        Assert(false, "Invalid register type");
      }
      return false;
    }

    public IRiscOptions Options { get { return _options; } }

    /// <summary>
    /// The same name is looked up in both prologs to load R_BP.
    /// </summary>
    public string[] FunctionsToLinkAlways { get { return new string[] { "SysCpuDebugHandler" }; } }

    public int StackDisplacement { get { return 16; } }

    public int ParameterDisplacement { get { return 0; } }

    public bool MotorolaByteOrder {
      get { return _options.MotorolaByteOrder; }
      set { _options.MotorolaByteOrder = value; }
    }

    public void DefineBreakpoint(IExprement expr) {
      Code.DefineBreakpoint(expr);
      IBreakpoint2 pendingBreakpoint = Code.PendingBreakpoint as IBreakpoint2;
      // Copies the cached R_GP area onto the pending breakpoint; the offset keeps 0 unless an area
      // is loaded, meaning an area index of 0 or more.
      pendingBreakpoint.AreaGPRegister = _globaldatainfo.CurrentLoadedArea;
      pendingBreakpoint.OffsetGPRegister = 0;
      if (_globaldatainfo.CurrentLoadedArea >= 0) {
        pendingBreakpoint.OffsetGPRegister = _globaldatainfo.CurrentLoadedAddress;
      }
    }

    public void DefineBeforeCallBreakpoint(ICallExpression call) {
      _code.DefineBeforeCallBreakpoint(call);
    }

    public void AppendComment(string stComment) {
      Code.AppendEntry(new StringEntry(StringEntryType.Comment, ";" + stComment));
    }

    public void AppendError(string stError) {
      Code.AppendEntry(new StringEntry(StringEntryType.Error, stError));
    }

    public void Assert(bool bAssert, string stError) {
      // Reports through the adapter first and appends an error entry into the code only when
      // AddError returns false; generation continues either way.
      if (!bAssert && !Adapter.AddError("Internal Error (ARM64): " + stError)) {
        Code.AppendEntry(new StringEntry(StringEntryType.Error, "Internal Error (ARM64): " + stError));
      }
    }

    public IRegister AllocateRegister(TypeClass tc) {
      // Real types go to FP registers and all others to GP, which is why the two helpers below
      // pass LReal and LWord.
      if (IsReal(tc)) {
        return RegMan.AllocateRegister(RegisterType.FP);
      } else {
        return RegMan.AllocateRegister(RegisterType.GP);
      }
    }

    public IRegister AllocateFPURegister() {
      return AllocateRegister(TypeClass.LReal);
    }

    public IRegister AllocateGPRegister() {
      return AllocateRegister(TypeClass.LWord);
    }

    public void FreeRegister(IRegister reg) {
      RegMan.FreeRegister(reg);
    }

    public bool CheckRegisterManager() {
      // Fails when any allocated register has not been freed.
      if (!RegMan.CheckState()) {
        Assert(false, "Register not freed");
        return false;
      }
      return true;
    }

    public IRegister InstancePointer {
      get {
        _bInstancePointerUsed = true;
        return R_IP;
      }
    }

    public IRegister StackPointer {
      get { return R_SP; }
    }

    public IRegister FramePointer {
      get { return R_FP; }
    }

    /// <summary>
    /// This overload never supplies a pointer: it always returns null with an offset of -1.
    /// </summary>
    public IRegister GetGlobalDataPointer(int nAddress, int iArea, out int nOffset) {
      nOffset = -1;
      return null;
    }

    public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset) {
      // Reuses R_GP without emitting code when the area passes IsAreaValid and the distance from
      // the cached base fits the load/store offset for tc.
      if (_globaldatainfo.IsAreaValid(iArea)) {
        int nNewOffset = nAddress - _globaldatainfo.CurrentLoadedAddress;
        if (FitsInLoadStoreOffset(tc, nNewOffset)) {
          nOffset = nNewOffset;
          return R_GP;
        }
      }

      // R_GP is about to be reloaded, so the GP state recorded on a pending breakpoint would be
      // stale and is cleared.
      IBreakpoint2 pendingBreakpoint = Code.PendingBreakpoint as IBreakpoint2;
      if (pendingBreakpoint != null) {
        pendingBreakpoint.AreaGPRegister = -1;
        pendingBreakpoint.OffsetGPRegister = 0;
      }

      // Reloads R_GP with nAddress aligned to 8 and returns the remainder as the offset, updating
      // the cache so later nearby accesses reuse it.
      int nBase = (int)Align((uint)nAddress, 8);
      nOffset = nAddress - nBase;
      _globaldatainfo.SetCurrent(nBase, iArea);
      CodeLoadAddressConstant(R_GP, (uint)nBase, iArea);
      return R_GP;
    }

    public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset, out bool bMisaligned) {
      // Misalignment is judged by type size alone: a 4-byte access at address 6 gives 6 % 4 = 2
      // and is misaligned, while sizes other than 2, 4 and 8 never are.
      bMisaligned = false;
      switch (GetTypeSize(tc)) {
        case 1:
          bMisaligned = false;
          break;
        case 2:
          bMisaligned = ((nAddress % 2) != 0);
          break;
        case 4:
          bMisaligned = ((nAddress % 4) != 0);
          break;
        case 8:
          bMisaligned = ((nAddress % 8) != 0);
          break;
        default:
          break;
      }
      return GetGlobalDataPointer(tc, nAddress, iArea, out nOffset);
    }

    public void GeneratePOUProlog(bool bSystemEntry, int nStackSize, int iArea, ICompiledPOU cpou) {
      // Starts a new code buffer and constant table and clears register, GP cache and stack
      // counters, so each POU begins from a clean state.
      _code = FrontEnd.CreateDefaultCompiledCode() as IRiscCompiledCode5;
      _constantTable = new ConstantTable();
      RegMan.Reset();
      _globaldatainfo.Invalidate();
      _bInstancePointerUsed = false;
      _nCodegenStack = 0;
      _nMaxCodegenStack = 0;

      // Saves the FP/LR pair, links the frame pointer to the stack pointer, and reserves the POU's
      // stack.
      CodePush(R_FP, R_LR);
      CodeMove(R_SP, R_FP);
      CodeAllocateStack(nStackSize);

      // save reg prm on stack, the stack size can only increase in the function block
      _mieProlog = new MultipleInstructionEntry();
      // Register usage is only known after the body is generated, so the saves are written into
      // this entry by GeneratePOUEpilog.
      AppendInstruction(_mieProlog);

      // For system entries other than the relocation POU, R_BP is loaded with the 64-bit value at
      // the data location of SysCpuDebugHandler, if exactly one such signature exists.
      if (bSystemEntry && cpou.Name != "__RELOCATE__CODE") {
        ISignature[] siggys = Scope.FindSignature("SysCpuDebugHandler");
        if (siggys != null && siggys.Length == 1) {
          CodeLoadAddressConstant(R_BP, (ulong)siggys[0].FPDataLocation.Offset, siggys[0].FPDataLocation.Area);
          CodeLoad(TypeClass.LWord, R_BP, null, 0, R_BP, 0);
        }
      }
    }

    public void GenerateTryProlog() {
      RegMan.Reset();
      // Keeps the current code buffer and starts the depth at the peak reached so far, instead of
      // at zero.
      _nCodegenStack = _nMaxCodegenStack;
      _globaldatainfo.Invalidate();

      CodePush(R_FP, R_LR);
      // Loads R_FP from the stack at StackDisplacement, rather than from the current stack pointer
      // as the POU prolog does.
      CodeLoad(TypeClass.LWord, R_SP, null, StackDisplacement, R_FP, -1);

      // save reg prm on stack, the stack size can only increase in the function block
      _mieProlog = new MultipleInstructionEntry();
      AppendInstruction(_mieProlog);
      // Unlike the POU prolog, R_BP is loaded whenever the handler is found, with no system-entry
      // check.
      ISignature[] siggys = Scope.FindSignature("SysCpuDebugHandler");
      if (siggys != null && siggys.Length == 1) {
        CodeLoadAddressConstant(R_BP, (ulong)siggys[0].FPDataLocation.Offset, siggys[0].FPDataLocation.Area);
        CodeLoad(TypeClass.LWord, R_BP, null, 0, R_BP, 0);
      }
    }

    public void GeneratePOUEpilog(bool bSystemExit, int nStackSize) {
      // determine list of registers to save
      _gpRegsToSave.Clear();
      _fpuRegsToSave.Clear();
      // Only registers from the allocation pool that were ever used are saved, with R_IP added if
      // it was read and GP, PRM and BP added on system exit.
      foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.GP)) {
        if (reg.EverUsed) {
          _gpRegsToSave.Add(reg);
        }
      }
      if (_bInstancePointerUsed) {
        _gpRegsToSave.Add(R_IP);
      }
      if (bSystemExit) {
        _gpRegsToSave.Add(R_GP);
        _gpRegsToSave.Add(R_PRM);
        _gpRegsToSave.Add(R_BP);
      }
      foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.FP)) {
        if (reg.EverUsed) {
          _fpuRegsToSave.Add(reg);
        }
      }

      // save registers
      int nSizeCallerSavedStackSpace = 0;
      // Pushes go into the prolog placeholder, GP before FP; their byte total is recorded as code
      // generator stack use.
      nSizeCallerSavedStackSpace += CodePrologPush(_mieProlog, _gpRegsToSave.ToArray());
      nSizeCallerSavedStackSpace += CodePrologPush(_mieProlog, _fpuRegsToSave.ToArray());
      RecordCodegenStack(nSizeCallerSavedStackSpace);

      // restore registers
      CodePop(_fpuRegsToSave.ToArray());
      CodePop(_gpRegsToSave.ToArray());
      
      // deallocate stack and return
      CodeFreeStack(nStackSize);
      CodePop(R_FP, R_LR);
      CodeReturn(R_LR);

      (CurrentPOU as ICompiledPOU5).CodeGeneratorStackSize = _nMaxCodegenStack;
      Assert(_nCodegenStack == 0, "Stack not clear");
    }
  }
}
