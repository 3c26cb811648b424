// Stand-in for the IDE platform: the operators of the IEC compiler's code generation. The back ends
// name several operators in more than one spelling; each spelling is a name of the same value.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum Operator
    {
        NOP = 0, Null = NOP, NoOperation = NOP,
        PLUS, Add = PLUS, c_add = PLUS,
        MINUS, Sub = MINUS, c_sub = MINUS,
        MUL, Mul = MUL, c_mul = MUL,
        DIV, Div = DIV, c_div = DIV,
        MOD, Mod = MOD,
        MC_PLUS, Boolean_Add = MC_PLUS, Add2 = MC_PLUS,
        MC_MINUS, Boolean_Sub = MC_MINUS, Sub2 = MC_MINUS,
        MC_MUL, Boolean_Mul = MC_MUL, MUL2 = MC_MUL,
        MC_DIV, Boolean_Div = MC_DIV, DIV2 = MC_DIV,
        AND, And = AND, BitAND = AND,
        OR, Or = OR, BitOR = OR,
        XOR, Xor = XOR, BitXOR = XOR,
        NOT, Not = NOT, BitNOT = NOT,
        BIT_AND, Boolean_And = BIT_AND, logAND = BIT_AND,
        BIT_OR, Boolean_Or = BIT_OR, logOR = BIT_OR,
        BIT_XOR, Boolean_Xor = BIT_XOR, logXOR = BIT_XOR,
        SHL, Shl = SHL,
        SHR, Shr = SHR,
        ROL, Rol = ROL,
        ROR, Ror = ROR,
        EQ, Equal = EQ,
        NE, NotEqual = NE, Unequal = NE,
        LT, Less = LT,
        LE, LessEqual = LE,
        GT, Greater = GT,
        GE, GreaterEqual = GE,
        Z_EQ, Boolean_Equal = Z_EQ, Equal2 = Z_EQ,
        Z_NE, Boolean_NotEqual = Z_NE, NotEqual2 = Z_NE,
        Z_LT, Boolean_Less = Z_LT, Less2 = Z_LT,
        Z_LE, Boolean_LessEqual = Z_LE, LessEqual2 = Z_LE,
        Z_GT, Boolean_Greater = Z_GT, Greater2 = Z_GT,
        Z_GE, Boolean_GreaterEqual = Z_GE, GreaterEqual2 = Z_GE,
        CaseEqual, CaseUnequal, CaseLess, CaseLessEqual, CaseGreater, CaseGreaterEqual,
        ABS, Abs = ABS,
        MAX, Max = MAX, c_max = MAX,
        MIN, Min = MIN, c_min = MIN,
        Neg, Negate = Neg,
        Sqrt, c_sqrt = Sqrt,
        Sin, Cos, Tan, ArcSin, ArcCos, ArcTan, Exp, Log, LogN, Expt, EXPT = Expt, DivMod,
        TimeOf, LTimeOf, LTime, Inc, Load3 = Inc,
        LOADVAR, REF_IDENT,
        TEST_AND_SET, TestAndSet = TEST_AND_SET,
        __COMPARE_AND_SWAP, CompareAndSwap = __COMPARE_AND_SWAP, __XADD, XAdd = __XADD,
        __GET_LTICK, GetLTick = __GET_LTICK,
        Z_NOP, MemoryBarrier = Z_NOP,
        SEL,
        PAdd, c_vecAdd = PAdd,
        PSub, c_vecSub = PSub,
        PMul, c_vecMul = PMul,
        PDiv, c_vecDiv = PDiv,
        PAnd, POr, PXor,
        VecMul, c_vecDot,
        c_vecMax, c_vecMin, c_vecSqrt,
        PROGRAM, FUNCTION_BLOCK, FUNCTION, METHOD, ACTION, PROPERTY, TYPE,
        VAR_GLOBAL, VAR_ACCESS, VAR_CONFIG,
        FB_SEPARATOR,
        operAND = AND, operOR = OR, operXOR = XOR, operSEL = SEL,
        operMOVE, operLIMIT,
        Variable, Call,
        FunctionCall, operFUNCTIONCALL = FunctionCall,
        operOPERATORCALL, InstanceCall, ActionCall, MethodCall,
        Declaration = TYPE, List = VAR_GLOBAL,
        Method, VarDeclaration, VarAccess, Ref, Extends, Attribute,
        SuperCall, LRET,
        GenericPragma,
        // the direct (safety) types of the scanner
        STDDirectIndex = 800, STDDirectInt, STDDirectBit, STDDirectByte, STDDirectWord, STDDirectDWord, STDDirectLWord,
        STDDirectBool, STDDirectSInt, STDDirectUSInt, STDDirectUInt, STDDirectUDInt, STDDirectLInt, STDDirectULInt,
        Function = FUNCTION,
        // a data unit type of the graphical views (the parser gives TYPE)
        DUT = 830,
        // operators and keywords of the x86-64 code generator, numbered apart from the values above
        Mux = 400, Plus32, ShortCircuitAnd, ShortCircuitOr, Adr, AdrInst, Trunc, RetainTime, RetainLTime,
        While, EndWhile, Repeat, EndRepeat, Until, For, EndFor, Case, CaseOf, EndCase, ELSE, IfThen,

        // the names that the x86-64 code generator uses
        Plus = MC_PLUS, Minus = MC_MINUS, Times = MC_MUL, Divide = MC_DIV,
        AndBit = BIT_AND, OrBit = BIT_OR, XorBit = BIT_XOR,
        EQ2 = Z_EQ, NE2 = Z_NE, LT2 = Z_LT, LE2 = Z_LE, GT2 = Z_GT, GE2 = Z_GE,
        // the names of the visualisation code generator: addresses, type ids and sizes of variables, bitwise and
        AddressOf = Adr, BitAnd = AND, TYPEOF = 840, TypeOf = TYPEOF, SIZEOF, SizeOf = SIZEOF,
        Sel = SEL, Limit = operLIMIT, Log10 = Log, Ln = LogN, Program = PROGRAM,
        KwPROGRAM = PROGRAM, FunctionBlock = FUNCTION_BLOCK,
        // The call kinds of a box under the names that the PLCopen XML export of networks uses
        // (Program is the x86-64 generator's name of PROGRAM, above).
        FC = InstanceCall, F = FunctionCall, Action = ActionCall,
        // ... and under the names that the PLCopen XML import of networks uses; Undefined is the
        // call kind of a box whose kind the file does not tell.
        Instance = InstanceCall, New = FunctionCall, Super = SuperCall, Undefined = 500,
        // the comparisons under the names of the alarm observations and the composer's alarm declarations
        Lower = LT, LowerOrEqual = LE, LessEquals = LE, GreaterOrEqual = GE, GreaterEquals = GE, Equals = EQ, NotEquals = NE,
        // the kinds of variable declarations (the visualisation code generator's VarInfo)
        VAR = 600, VAR_INPUT, VAR_OUTPUT, VAR_IN_OUT, VAR_STAT, VAR_TEMP,
        DeclarationKeyword = VAR, DeclarationInputKeyword = VAR_INPUT, DeclarationOutputKeyword = VAR_OUTPUT, DeclarationInOutKeyword = VAR_IN_OUT,
        // the parameters of a complex input's methods that the visualisation's inputs block passes on
        WriteMethodParameterRead = 610, WriteMethodParameterWrite,
        // the kind of a visualisation's interface variable (IVisualInterfaceVariable.VariableType)
        OUTPUT = VAR_OUTPUT,
        // the plain assignment (:=) of an assignment expression
        Assignment = 700,
    }
}
