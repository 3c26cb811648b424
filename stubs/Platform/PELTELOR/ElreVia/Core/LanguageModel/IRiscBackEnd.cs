// Stand-in for the IDE platform: a code-generator back end for a RISC processor, which the IEC compiler drives.
using PELTELOR.ElreVia.Core.TargetSettings;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    /// <summary>
    /// Declares only signatures, with no bodies: set-up, POU prolog and epilog, register allocation
    /// and release, loads, stores, constants, operators, conversions, labels, jumps and calls.
    /// </summary>
    public interface IRiscBackEnd
    {
        void Initialize(IRiscFrontEnd frontend, ICodeAdapter adapter, IScope scope);
        void Setup(ITargetSettings targetSettings);
        IRiscOptions Options { get; }
        void Assert(bool bAssert, string stError);
        void AppendComment(string stComment);
        void GeneratePOUProlog(bool bSystemEntry, int nStackSize, int iArea, ICompiledPOU cpou);
        void GeneratePOUEpilog(bool bSystemExit, int nStackSize);
        ICompiledCode GenerateCode(ICompiledPOU cpou);
        IRegister AllocateRegister(TypeClass tc);
        void FreeRegister(IRegister reg);
        bool CheckRegisterManager();
        IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset);
        void CodeLoad(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale);
        void CodeStore(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale);
        void CodeLoadConstant(long l, TypeClass tc, IRegister regDest);
        bool CodeOperatorConst(Operator op, TypeClass tc, IRegister reg1, long l, ref IRegister regDest, bool bOp1IsConst);
        void DefineBreakpoint(IExprement expr);
        bool NeedsExternalFunctionCall(IOperatorExpression op, TypeClass tcOperator, ref string stFunctionName, ref TypeClass tcWithType);
        void CodeOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, ref IRegister regDest);
        IRegister CodeConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo, bool bImplicit);
        string DefineLabel(string stLabel);
        void CodeJump(string stLabel);
        bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg1, IRegister reg2, string stLabel);
        object PrepareCall(bool bExternal);
        void CodeCall(IRegister regAddress, bool bExternal);
        void FinishCall(bool bExternal, object o);
        IRegister StackPointer { get; }
    }
}
