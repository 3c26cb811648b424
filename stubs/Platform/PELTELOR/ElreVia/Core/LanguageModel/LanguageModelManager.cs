// Stand-in for the IDE platform: the language model manager. It builds a precompile context anew
// from the objects' texts whenever one is asked for, so it always shows the current declarations.
// It also hands out the readers and writers of IEC literals and converts raw data.
// The application of an object is its nearest ancestor that the application test names (set by
// the plug-in that knows the application objects); without one the top object of its tree.
// A POU (an object with texts) added, changed or removed is told as its signature inserted, changed
// or deleted (a removed one's application is not known any more).
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{C1D0A6E2-54B7-4F38-9E21-7A8B9C0D1E35}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager")]
    public class LanguageModelManager : ILanguageModelManager25, ILanguageModelManager2, ILanguageModelManager9, ILanguageModelManager6
    {
        public ITypeInfo TypeInfo { get; } = new TypeInfo();

        public LanguageModelManager()
        {
            ComponentManager.Singleton.AllSystemInstancesCreated += (s, e) =>
            {
                IObjectManager om = SystemInstances.ObjectMgr;
                if (om == null)
                    return;
                om.ObjectAdded += (sender, args) => Tell(SignatureInserted, args.ProjectHandle, args.ObjectGuid);
                om.ObjectModified += (sender, args) => Tell(SignatureChanged, args.ProjectHandle, args.ObjectGuid);
                om.ObjectRemoved += (sender, args) =>
                {
                    if (args.MetaObject?.Object is ILanguageModelProvider)
                        SignatureDeleted?.Invoke(this, new SignatureChangedEventArgs());
                };
            };
        }

        private void Tell(SignatureChangedEventHandler handler, int nProject, Guid objectGuid)
        {
            if (handler != null && SystemInstances.ObjectMgr.GetObjectToRead(nProject, objectGuid).Object is ILanguageModelProvider)
                handler(this, new SignatureChangedEventArgs { ApplicationGuid = GetApplicationGuid(nProject, objectGuid) });
        }

        public event SignatureChangedEventHandler SignatureChanged;

        public event SignatureChangedEventHandler SignatureInserted;

        public event SignatureChangedEventHandler SignatureDeleted;

        private readonly System.Collections.Generic.Dictionary<Guid, ICompileContext> _compiled = new System.Collections.Generic.Dictionary<Guid, ICompileContext>();
        private readonly System.Collections.Generic.Dictionary<Guid, ICompileContext> _downloaded = new System.Collections.Generic.Dictionary<Guid, ICompileContext>();

        private readonly System.Collections.Generic.List<ILanguageModelProvider> _put = new System.Collections.Generic.List<ILanguageModelProvider>();

        public event CompileEventHandler AfterCompile;

        /// <summary>Raised before a compile; the handlers may put language models of their own into it.</summary>
        public event CompileEventHandler BeforeCompile;

        public event AddLanguageModelEventHandler AddLateLanguageModel;

        /// <summary>Compiles the POUs of the application (see CompileContext) with the language
        /// models that the BeforeCompile handlers put and the AddLateLanguageModel handlers add, and tells so.</summary>
        public ICompileContext Compile(Guid applicationGuid)
        {
            int nProject = FindProject(applicationGuid);
            if (nProject < 0)
                throw new ArgumentException("No open project holds the application " + applicationGuid.ToString("B") + ".");
            _put.Clear();
            BeforeCompile?.Invoke(this, new BeforeCompileEventArgs(applicationGuid));
            AddLanguageModelEventArgs2 late = new AddLanguageModelEventArgs2(applicationGuid, new LanguageModelBuilder(nProject, applicationGuid));
            AddLateLanguageModel?.Invoke(this, late);
            CompileContext context = new CompileContext(nProject, applicationGuid, _put.Concat(late.StructuredLanguageModelList.Select(m => (ILanguageModelProvider)new LateLanguageModel(m))), late.LanguageModelList.LanguageModels);
            _compiled[applicationGuid] = context;
            AfterCompile?.Invoke(this, new CompileEventArgs(applicationGuid));
            return context;
        }

        /// <summary>The stand-in keeps put language models for the compile that runs only, so no
        /// older one of the object is left to remove.</summary>
        public void RemoveLanguageModelOfObject(int nProjectHandle, Guid objectGuid)
        {
        }

        public ICompileContext GetCompileContext(Guid applicationGuid)
        {
            ICompileContext context;
            return _compiled.TryGetValue(applicationGuid, out context) ? context : null;
        }

        /// <summary>The code of the application's last compile is now on the controller.</summary>
        public void Downloaded(Guid applicationGuid)
        {
            ICompileContext context;
            if (_compiled.TryGetValue(applicationGuid, out context))
                _downloaded[applicationGuid] = context;
        }

        public ICompileContext GetReferenceContextIfAvailable(Guid applicationGuid)
        {
            ICompileContext context;
            return _downloaded.TryGetValue(applicationGuid, out context) ? context : null;
        }

        /// <summary>Whether an object is an application (its precompile contexts start there).</summary>
        public static Func<IMetaObjectStub, bool> IsApplication { get; set; } = stub => false;

        internal static int FindProject(Guid objectGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
                if (om.ExistsObject(project.Handle, objectGuid))
                    return project.Handle;
            return -1;
        }

        /// <summary>The pre-compile contexts are made anew from the objects on each request: only the
        /// compiled contexts are dropped. A language model put while a compile starts (a provider's
        /// POU, BeforeCompile) is compiled with it.</summary>
        public void PutLanguageModel(ILanguageModelProvider provider, bool bForce, bool bSynchronous) => PutLanguageModel(provider, bForce);

        public void PutLanguageModel(ILanguageModelProvider provider, bool bForce)
        {
            _compiled.Clear();
            if (!_put.Contains(provider))
                _put.Add(provider);
        }

        public IPreCompileContext[] AllPreCompileContexts(bool bAllProjects, bool bLibraries)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            IEnumerable<IProject> projects = bAllProjects ? SystemInstances.Engine.Projects.Projects : new[] { SystemInstances.Engine.Projects.PrimaryProject };
            return projects.Where(p => p != null && (bLibraries || !p.Library))
                .SelectMany(p => om.GetAllObjects(p.Handle).Where(g => IsApplication(om.GetMetaObjectStub(p.Handle, g)))
                    .Select(g => (IPreCompileContext)new PreCompileContext(p.Handle, g)))
                .ToArray();
        }

        public IPreCompileContext[] LibraryContexts => SystemInstances.Engine.Projects.Projects.Where(p => p.HasAttribute(ProjectAttributes.Library))
            .Select(p => (IPreCompileContext)PreCompileContext.CreateLibraryContext(p)).ToArray();

        public IVarRef GetVarReference(Guid applicationGuid, string stExpression) => ImplicitVarRef.Resolve(applicationGuid, stExpression);

        /// <summary>Full paths are not resolved by the stand-in's compiler: always null.</summary>
        public IVarRef GetVarReference(string stExpression) => null;

        /// <summary>The precompile context of the application; Guid.Empty: of the whole primary project.</summary>
        public IPreCompileContext GetPrecompileContext(Guid applicationGuid)
        {
            int nProject = applicationGuid == Guid.Empty ? SystemInstances.Engine.Projects.PrimaryProject?.Handle ?? -1 : FindProject(applicationGuid);
            return nProject < 0 ? null : new PreCompileContext(nProject, applicationGuid);
        }

        /// <summary>The application of the object (see IsApplication), else the top of its tree.</summary>
        public static Guid GetApplicationGuid(int nProject, Guid objectGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            Guid top = objectGuid;
            for (Guid g = objectGuid; g != Guid.Empty;)
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProject, g);
                if (IsApplication(stub))
                    return g;
                top = g;
                g = stub.ParentObjectGuid;
            }
            return top;
        }

        public ISignature FindSignature(Guid objectGuid, out IPreCompileContext preCompileContext)
        {
            preCompileContext = null;
            int nProject = FindProject(objectGuid);
            if (nProject < 0)
                return null;
            preCompileContext = new PreCompileContext(nProject, GetApplicationGuid(nProject, objectGuid));
            return preCompileContext.GetSignature(objectGuid);
        }

        public IExprement FindExpressionAtSourcePosition(ISourcePosition position, WhatToFind whatToFind, out IPreCompileContext preCompileContext)
        {
            FindSignature(position.ObjectGuid, out preCompileContext);
            PreCompileContext context = preCompileContext as PreCompileContext;
            TextDocument.ITextDocument[] documents;
            if (context == null || !context.Documents.TryGetValue(position.ObjectGuid, out documents))
                return null;
            foreach (TextDocument.ITextDocument document in documents)
            {
                int nLine = document.FindLineById(position.Position);
                if (nLine < 0)
                    continue;
                System.Collections.Generic.List<LexToken> tokens = new Scanner(document).Scan(false);
                int i = tokens.FindIndex(t => t.Line > nLine || (t.Line == nLine && t.Column >= position.PositionOffset));
                if (i < 0)
                    return null;
                int nStart = tokens.FindLastIndex(i, t => t.Is(";")) + 1;
                int nEnd = tokens.FindIndex(i, t => t.Is(";"));
                return new TextExpression(tokens.GetRange(nStart, (nEnd < 0 ? tokens.Count - 1 : nEnd) - nStart + 1));
            }
            return null;
        }

        public IScanner CreateScanner(string stText, bool b1, bool b2, bool b3, bool b4) => new Scanner(stText);

        public IParser CreateParser(IScanner scanner) => new Parser((Scanner)scanner);

        public IConverterFromIEC GetConverterFromIEC() => new ConverterFromIEC();

        public ILanguageModelBuilder CreateLanguageModelBuilder() => new LanguageModelBuilder(-1, Guid.Empty);

        public IConverterToIEC GetConverterToIEC(bool bWithTypePrefix, bool bShortForm, DisplayMode displayMode) => new ConverterToIEC();

        public byte[] ConvertToRaw(object value, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder)
        {
            byte[] raw;
            switch (type.Class)
            {
                case TypeClass.BOOL: raw = new[] { (byte)(Convert.ToBoolean(value) ? 1 : 0) }; break;
                case TypeClass.SINT: raw = new[] { unchecked((byte)Convert.ToSByte(value)) }; break;
                case TypeClass.USINT: case TypeClass.BYTE: raw = new[] { Convert.ToByte(value) }; break;
                case TypeClass.INT: raw = BitConverter.GetBytes(Convert.ToInt16(value)); break;
                case TypeClass.UINT: case TypeClass.WORD: raw = BitConverter.GetBytes(Convert.ToUInt16(value)); break;
                case TypeClass.DINT: raw = BitConverter.GetBytes(Convert.ToInt32(value)); break;
                case TypeClass.UDINT: case TypeClass.DWORD: raw = BitConverter.GetBytes(Convert.ToUInt32(value)); break;
                case TypeClass.LINT: raw = BitConverter.GetBytes(Convert.ToInt64(value)); break;
                case TypeClass.ULINT: case TypeClass.LWORD: raw = BitConverter.GetBytes(Convert.ToUInt64(value)); break;
                case TypeClass.REAL: raw = BitConverter.GetBytes(Convert.ToSingle(value)); break;
                case TypeClass.LREAL: raw = BitConverter.GetBytes(Convert.ToDouble(value)); break;
                default: throw new NotSupportedException("No raw conversion for " + type);
            }
            if (byteOrder == ByteOrder.BigEndian)
                Array.Reverse(raw);
            return raw;
        }

        public bool CanConvertRaw(byte[] data, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder)
        {
            if (data == null || type == null)
                return false;
            try
            {
                return data.Length >= type.Size(null) && ConvertRaw(data, type, applicationGuid, byteOrder) != null;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }

        public object ConvertRaw(byte[] data, ICompiledType type, Guid applicationGuid, ByteOrder byteOrder)
        {
            int nSize = type.Size(null);
            byte[] raw = new byte[Math.Max(nSize, 8)];
            Array.Copy(data, raw, Math.Min(data.Length, nSize));
            if (byteOrder == ByteOrder.BigEndian)
                Array.Reverse(raw, 0, nSize);
            switch (type.Class)
            {
                case TypeClass.BOOL: return raw[0] != 0;
                case TypeClass.SINT: return (sbyte)raw[0];
                case TypeClass.USINT: case TypeClass.BYTE: return raw[0];
                case TypeClass.INT: return BitConverter.ToInt16(raw, 0);
                case TypeClass.UINT: case TypeClass.WORD: return BitConverter.ToUInt16(raw, 0);
                case TypeClass.DINT: return BitConverter.ToInt32(raw, 0);
                case TypeClass.UDINT: case TypeClass.DWORD: return BitConverter.ToUInt32(raw, 0);
                case TypeClass.LINT: return BitConverter.ToInt64(raw, 0);
                case TypeClass.ULINT: case TypeClass.LWORD: return BitConverter.ToUInt64(raw, 0);
                case TypeClass.REAL: return BitConverter.ToSingle(raw, 0);
                case TypeClass.LREAL: return BitConverter.ToDouble(raw, 0);
                default: throw new NotSupportedException("No raw conversion for " + type);
            }
        }

        public ISignature[] FindSignaturesByName(int nProjectHandle, Guid objectGuid, string stName)
        {
            IPreCompileContext context = GetPrecompileContext(GetApplicationGuid(nProjectHandle, objectGuid));
            if (context == null)
                return new ISignature[0];
            return context.AllSignatures.Where(s => string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public ISignature[] FindSignaturesByName(int nProjectHandle, Guid applicationGuid, Guid callingObjectGuid, string stName)
        {
            return FindSignaturesByName(nProjectHandle, callingObjectGuid, stName);
        }

        /// <summary>Runs the library contexts that wait in the queue, then tells the post-processing once per library.</summary>
        public void ProcessQueuedLibraryPreCompileContexts(bool bWait)
        {
            while (_queue.Count > 0)
            {
                Tuple<System.IO.Stream, string, EventHandler<SetLibraryPreCompileContextCompletionEventArgs>, object> entry = _queue.Dequeue();
                XmlArchiveReader reader = new XmlArchiveReader();
                reader.Initialize(entry.Item1);
                SetLibraryPreCompileContextFromArchive(reader, entry.Item2);
                entry.Item3?.Invoke(this, new SetLibraryPreCompileContextCompletionEventArgs(entry.Item4));
                SetLibraryPreCompileContextCompletionPostProcess?.Invoke(this, new SetLibraryPreCompileContextCompletionPostProcessEventArgs(entry.Item4, _queue.Count == 0));
            }
        }

        private readonly System.Collections.Generic.Queue<Tuple<System.IO.Stream, string, EventHandler<SetLibraryPreCompileContextCompletionEventArgs>, object>> _queue =
            new System.Collections.Generic.Queue<Tuple<System.IO.Stream, string, EventHandler<SetLibraryPreCompileContextCompletionEventArgs>, object>>();

        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.IDictionary<string, string>> _libraryTexts =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public event EventHandler AfterClearAll;

        public event EventHandler<SetLibraryPreCompileContextCompletionPostProcessEventArgs> SetLibraryPreCompileContextCompletionPostProcess;

        public void SetLibraryPreCompileContextFromArchive(IArchiveReader reader, string stLibraryId)
        {
            System.Collections.IDictionary texts = reader.Load() as System.Collections.IDictionary;
            if (texts == null)
                throw new FormatException("The language model of the library '" + stLibraryId + "' holds no texts.");
            System.Collections.Generic.Dictionary<string, string> copy = new System.Collections.Generic.Dictionary<string, string>();
            foreach (System.Collections.DictionaryEntry entry in texts)
                copy[(string)entry.Key] = (string)entry.Value;
            _libraryTexts[stLibraryId] = copy;
        }

        public void SetLibraryPreCompileContextFromArchive(IArchiveReader2 reader, string stLibraryId, ISharedDataStorage sharedDataStorage) =>
            SetLibraryPreCompileContextFromArchive(reader, stLibraryId);

        public void EnqueueSetLibraryPreCompileContextFromArchive(System.IO.Stream stream, Guid readerTypeGuid, string stLibraryId, ISharedDataStorage sharedDataStorage,
            EventHandler<SetLibraryPreCompileContextCompletionEventArgs> completion, object callerData)
        {
            System.IO.MemoryStream copy = new System.IO.MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            _queue.Enqueue(Tuple.Create((System.IO.Stream)copy, stLibraryId, completion, callerData));
        }

        public System.Collections.Generic.IDictionary<string, string> GetLibraryPreCompileTexts(string stLibraryId)
        {
            System.Collections.Generic.IDictionary<string, string> texts;
            return stLibraryId != null && _libraryTexts.TryGetValue(stLibraryId, out texts) ? texts : null;
        }

        public void RemoveLanguageModelOfProject(string stProjectId)
        {
            if (stProjectId != null)
                _libraryTexts.Remove(stProjectId);
        }

        /// <summary>Drops the object's compiled code: its application compiles anew.</summary>
        /// <summary>The object's application is to be compiled again; a generated entry's Guid (a method of a generated block) is no object and changes nothing.</summary>
        public void RemoveLanguageModelOfObject(int nProjectHandle, Guid objectGuid, bool bNotify)
        {
            if (SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
                _compiled.Remove(GetApplicationGuid(nProjectHandle, objectGuid));
        }
    }
}
