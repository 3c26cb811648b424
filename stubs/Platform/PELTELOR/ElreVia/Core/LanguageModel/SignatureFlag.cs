// Stand-in for the IDE platform: flags of a signature.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [Flags]
    public enum SignatureFlag
    {
        None = 0,
        SIG_FLAGS_ENUM = 1,
        ShowInCrossReference = 2,
        SIG_FLAGS_STRUCT = 4,
        /// <summary>A function block whose instances need an initialisation of their own (__vfinit).</summary>
        NeedSpecialInit = 8,
        /// <summary>A POU that is called through a pointer to its code address.</summary>
        Pointer = 16,
        Struct = SIG_FLAGS_STRUCT,
        /// <summary>The POU's code is given outside the project (by the runtime).</summary>
        ExternalImplementation = 32,
        Union = 64,
        Alias = 128,
        Final = 256,
        Abstract = 512,
        Internal = 1024,
        Protected = 2048,
        Private = 4096,
        /// <summary>A generated list or POU whose signature is a root of the application.</summary>
        RootSignature = 8192,
        Enum = SIG_FLAGS_ENUM,
        Function = 16384,
        Method = 32768,
    }
}
