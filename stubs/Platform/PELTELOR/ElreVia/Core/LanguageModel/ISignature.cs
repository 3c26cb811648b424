// Stand-in for the IDE platform: the signature of a POU, a global variable list or a data type in
// the IEC compiler's language model.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISignature
    {
        string Name { get; }
        IDataLocation FPDataLocation { get; }

        /// <summary>The name as declared (Name is the same in upper case).</summary>
        string OrgName { get; }

        /// <summary>The object that declares the signature.</summary>
        Guid ObjectGuid { get; }

        /// <summary>The object that the messages about the signature name.</summary>
        Guid MessageGuid { get; }

        /// <summary>The POU of a method or action; Guid.Empty otherwise.</summary>
        Guid ParentObjectGuid { get; }

        /// <summary>PROGRAM, FUNCTION_BLOCK, FUNCTION, METHOD, ACTION, PROPERTY, TYPE or VAR_GLOBAL.</summary>
        Operator POUType { get; }

        IVariable[] All { get; }

        /// <summary>The library that holds the signature; null in the project.</summary>
        string LibraryPath { get; }

        /// <summary>The names of the attributes that the declaration gives.</summary>
        string[] Attributes { get; }

        bool HasAttribute(string stAttribute);

        string GetAttributeValue(string stAttribute);

        bool GetFlag(SignatureFlag flag);

        /// <summary>The variable of the name, case-insensitive; null when there is none.</summary>
        IVariable this[string stName] { get; }

        IVariable[] Inputs { get; }

        IVariable[] Outputs { get; }

        IVariable[] InOuts { get; }

        IVariable[] AllInputs { get; }

        ISignature[] SubSignatures { get; }
        /// <summary>The size of the data of a call of it (inputs, outputs, locals).</summary>
        int Size { get; }
        /// <summary>The size of the frame that a call of it needs.</summary>
        int CalleeSize { get; }
    }
}
