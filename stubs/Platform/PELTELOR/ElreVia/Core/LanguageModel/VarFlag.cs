// Stand-in for the IDE platform: the kind of a declared variable.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [Flags]
    public enum VarFlag
    {
        None = 0,
        Local = 1,
        Input = 2,
        Output = 4,
        InOut = 8,
        Global = 16,
        Constant = 32,
        Const = Constant,
        Persistent = 64,
        Retain = 128,
        Temp = 256,
        Static = 512,
        Implicit = 1024,
        GlobalVar = 2048,
        GlobalEnumConst = 4096,
        /// <summary>A variable that the compiler adds and that takes no memory of its own.</summary>
        Pseudo = 8192,
        /// <summary>A variable whose name the compiler made up.</summary>
        TempName = 16384,
        /// <summary>A global that keeps its value over an online change or a reset (a generated list).</summary>
        RetainPersist = 32768,
        /// <summary>A variable marked obsolete (an attribute of its declaration).</summary>
        Obsolete = 65536,
        /// <summary>A variable hidden from the user (an attribute of its declaration).</summary>
        Hidden = 131072,
        /// <summary>As a signature flag: the POU gets no signature of its own.</summary>
        NoSignature = 1 << 30,
        Inout = InOut,
        InputOrOutput = InOut,
        /// <summary>A plain VAR of a block.</summary>
        Simple = Local,
    }
}
