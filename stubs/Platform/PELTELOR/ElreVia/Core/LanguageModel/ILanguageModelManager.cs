// Stand-in for the IDE platform: the language model of the open projects.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager
    {
        /// <summary>The precompiled declarations below the object (an application); null when no project has it.</summary>
        IPreCompileContext GetPrecompileContext(Guid applicationGuid);

        /// <summary>The precompile contexts of the applications of the open projects (of the primary one only, unless bAllProjects).</summary>
        IPreCompileContext[] AllPreCompileContexts(bool bAllProjects, bool bLibraries);

        /// <summary>The variable of the expression in the application, to watch; null when the application declares none.</summary>
        IVarRef GetVarReference(Guid applicationGuid, string stExpression);

        /// <summary>The variable of a full path (device.application.variable); null when none is declared.</summary>
        IVarRef GetVarReference(string stExpression);

        /// <summary>The signature that the object declares, with the context of its application.</summary>
        ISignature FindSignature(Guid objectGuid, out IPreCompileContext preCompileContext);

        /// <summary>The statement at the position of an object's text (its tokens from one ';' to the next); null when there is none.</summary>
        IExprement FindExpressionAtSourcePosition(ISourcePosition position, WhatToFind whatToFind, out IPreCompileContext preCompileContext);

        /// <summary>The contexts of the libraries that are open (each with its library's id as LibraryPath).</summary>
        IPreCompileContext[] LibraryContexts { get; }

        IScanner CreateScanner(string stText, bool b1, bool b2, bool b3, bool b4);

        /// <summary>Takes the language model of the object anew (the next compile reads it again);
        /// one put while a compile starts (BeforeCompile) is compiled with it.</summary>
        void PutLanguageModel(ILanguageModelProvider provider, bool bForce);

        /// <summary>As PutLanguageModel; the language model is taken in at once (bSynchronous).</summary>
        void PutLanguageModel(ILanguageModelProvider provider, bool bForce, bool bSynchronous);

        IParser CreateParser(IScanner scanner);

        /// <summary>Reads IEC literals into .NET values.</summary>
        IConverterFromIEC GetConverterFromIEC();

        /// <summary>Writes .NET values as IEC literals; numbers in the display mode.</summary>
        IConverterToIEC GetConverterToIEC(bool bWithTypePrefix, bool bShortForm, DisplayMode displayMode);

        /// <summary>The value that the raw bytes hold as the type (elementary types); the Guid names the application (unused here).</summary>
        /// <summary>The raw bytes of a value as the type (elementary types), the reverse of ConvertRaw.</summary>
        byte[] ConvertToRaw(object value, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder);

        object ConvertRaw(byte[] data, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder);

        /// <summary>Whether ConvertRaw reads the bytes as the type: an elementary type that the bytes fill.</summary>
        bool CanConvertRaw(byte[] data, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder);

        /// <summary>The compile context of the application's last compile; null before one.</summary>
        ICompileContext GetCompileContext(Guid applicationGuid);

        event CompileEventHandler AfterCompile;

        /// <summary>What the compiler knows of the elementary type classes.</summary>
        ITypeInfo TypeInfo { get; }

        /// <summary>Raised before a compile; handlers may put language models into it.</summary>
        event CompileEventHandler BeforeCompile;

        /// <summary>Raised while a compile starts, after BeforeCompile; handlers add language models
        /// (XML, each POU with its interface and body) to its list, and they are compiled with it.</summary>
        event AddLanguageModelEventHandler AddLateLanguageModel;

        /// <summary>Removes the language model that was put for that object.</summary>
        void RemoveLanguageModelOfObject(int nProjectHandle, Guid objectGuid);

        /// <summary>The signatures of the name that the object sees (those of its application).</summary>
        ISignature[] FindSignaturesByName(int nProjectHandle, Guid objectGuid, string stName);

        /// <summary>Reads the precompiled texts of a compiled library (its language-model auxiliary) under the library's id.</summary>
        void SetLibraryPreCompileContextFromArchive(Objects.IArchiveReader reader, string stLibraryId);

        void SetLibraryPreCompileContextFromArchive(Objects.IArchiveReader2 reader, string stLibraryId, Objects.ISharedDataStorage sharedDataStorage);

        /// <summary>Reads a library's precompiled texts later; the callback is told when done.</summary>
        void EnqueueSetLibraryPreCompileContextFromArchive(System.IO.Stream stream, Guid readerTypeGuid, string stLibraryId, Objects.ISharedDataStorage sharedDataStorage,
            EventHandler<SetLibraryPreCompileContextCompletionEventArgs> completion, object callerData);

        void ProcessQueuedLibraryPreCompileContexts(bool bWait);

        /// <summary>The precompiled texts of a compiled library by object GUID ("B" form), or null.</summary>
        System.Collections.Generic.IDictionary<string, string> GetLibraryPreCompileTexts(string stLibraryId);

        void RemoveLanguageModelOfProject(string stProjectId);

        void RemoveLanguageModelOfObject(int nProjectHandle, Guid objectGuid, bool bNotify);

        event EventHandler AfterClearAll;

        event EventHandler<SetLibraryPreCompileContextCompletionPostProcessEventArgs> SetLibraryPreCompileContextCompletionPostProcess;
    }
}
