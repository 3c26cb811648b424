// Stand-in for the IDE platform: a compile of an application. Each object with texts below the
// application (POUs, actions, methods, variable lists) becomes a compiled POU whose checksum is that
// of its texts, so a changed text gives a changed checksum; an object that gives its code as a
// language model is built with the stand-in's builder (its messages go to the message storage), and
// the checksum is that of the model's text. The POUs that plug-ins put into the compile, or add as
// language models (XML) late, are added, and their {error 'TEXT'} pragmas, like those in the texts
// of the objects, reported as errors, their {warning 'TEXT'} pragmas as warnings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.CompilerBackEnd;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompileContext : ICompileContext
    {
        private readonly Dictionary<Guid, ICompiledPOU> _pous = new Dictionary<Guid, ICompiledPOU>();

        public IScope CreateGlobalIScope() => null;

        public CompileContext(int nProjectHandle, Guid applicationGuid, IEnumerable<ILanguageModelProvider> put, IEnumerable<string> late)
        {
            ApplicationGuid = applicationGuid;
            Add(nProjectHandle, applicationGuid);
            foreach (ILanguageModelProvider provider in put)
            {
                StringBuilder text = new StringBuilder();
                foreach (var document in provider.GetSourceDocuments())
                    text.Append(document.Text).Append('\0');
                AddPut(text.ToString());
            }
            foreach (string stLanguageModel in late)
            {
                System.Xml.XmlDocument model = new System.Xml.XmlDocument();
                model.LoadXml(stLanguageModel);
                foreach (System.Xml.XmlElement pou in model.SelectNodes("//pou"))
                    AddPut(pou["interface"]?.InnerText + '\0' + pou["body"]?.InnerText + '\0');
            }
        }

        /// <summary>A POU that a plug-in put or added into the compile: its {error 'TEXT'} and
        /// {warning 'TEXT'} pragmas are compile errors and warnings (a quote in TEXT written $').</summary>
        private void AddPut(string stText)
        {
            Match name = Regex.Match(stText, @"PROGRAM\s+(\w+)");
            using (MD5 md5 = MD5.Create())
                _pous[Guid.NewGuid()] = new CompiledPOU(name.Groups[1].Value) { Checksum = BitConverter.ToUInt32(md5.ComputeHash(Encoding.UTF8.GetBytes(stText)), 0) };
            foreach (Match message in s_pragma.Matches(stText))
                SystemInstances.MessageStorage.AddMessage(Messages.BuildMessageCategory.Instance, new Messages.Message(PragmaText(message),
                    message.Groups[1].Value == "error" ? Messages.Severity.Error : Messages.Severity.Warning));
        }

        /// <summary>An {error 'TEXT'} or {warning 'TEXT'} pragma; a quote in TEXT is written $'.</summary>
        private static readonly Regex s_pragma = new Regex(@"\{(error|warning) '((?:\$'|[^'])*)'");

        private static string PragmaText(Match pragma) => pragma.Groups[2].Value.Replace("$'", "'");

        public Guid ApplicationGuid { get; }

        public int Count => _pous.Count;

        /// <summary>The code as one number (eight hex digits) of the checksums of the compiled POUs.</summary>
        public string CodeId
        {
            get
            {
                uint nCode = 0;
                foreach (KeyValuePair<Guid, ICompiledPOU> pou in _pous)
                    nCode = (nCode * 31) ^ ((CompiledPOU)pou.Value).Checksum ^ (uint)pou.Key.GetHashCode();
                return nCode.ToString("X8");
            }
        }

        private void Add(int nProjectHandle, Guid parentGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            foreach (Guid guid in om.GetAllObjects(nProjectHandle))
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProjectHandle, guid);
                if (stub.ParentObjectGuid != parentGuid)
                    continue;
                if (typeof(ILanguageModelProvider).IsAssignableFrom(stub.ObjectType))
                    _pous[guid] = new CompiledPOU(stub.Name) { Checksum = Checksum(nProjectHandle, guid, om.GetObjectToRead(nProjectHandle, guid).Object) };
                Add(nProjectHandle, guid);
            }
        }

        private static uint Checksum(int nProjectHandle, Guid objectGuid, IObject obj)
        {
            StringBuilder text = new StringBuilder();
            ILanguageModelProvider provider = obj as ILanguageModelProvider;
            if (provider != null)
                foreach (var document in provider.GetSourceDocuments())
                    text.Append(document.Text).Append('\0');
            foreach (Match error in s_pragma.Matches(text.ToString()).Cast<Match>().Where(m => m.Groups[1].Value == "error"))
                SystemInstances.MessageStorage.AddMessage(Messages.BuildMessageCategory.Instance, new Messages.Message(
                    SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid).Name + ": " + PragmaText(error), Messages.Severity.Error));
            IStructuredLanguageModelProvider structured = obj as IStructuredLanguageModelProvider;
            if (structured != null)
                text.Append(structured.GetStructuredLanguageModel(new LanguageModelBuilder(nProjectHandle, objectGuid)));
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToUInt32(md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())), 0);
        }

        private PreCompileContext _declarations;

        /// <summary>The declarations of the application, read once they are asked for.</summary>
        public PreCompileContext Declarations => _declarations ?? (_declarations = new PreCompileContext(LanguageModelManager.FindProject(ApplicationGuid), ApplicationGuid));

        public ISignature[] AllSignatures => Declarations.AllSignatures;

        public string[] InstancePaths(ISignature signature, ref IVariable[] variables, ref ISignature[] owners) => Declarations.InstancePaths(signature, ref variables, ref owners);

        public ICompiledPOU GetCompiledPOU(Guid objectGuid)
        {
            ICompiledPOU pou;
            return _pous.TryGetValue(objectGuid, out pou) ? pou : null;
        }
    }
}
