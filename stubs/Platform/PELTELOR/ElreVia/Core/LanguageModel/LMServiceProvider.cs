// Stand-in for the IDE platform: the compiler's services: store a project's precompile set (the texts of its language-model objects) in a compiled library.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{9E4B2C70-3F15-4D8A-A6E2-1B7C5D0F3E94}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.ILMServiceProvider")]
    public class LMServiceProvider : ILMServiceProvider, ILMCommandService2, ILMProviderService, ILMConfigurationService, ILMPreCompileService, ILMCreatorService
    {
        public ILMCreatorService CreatorService => this;

        /// <summary>A builder of language model pieces that belong to no object.</summary>
        public ILanguageModelBuilder CreateLanguageModelBuilder() => new LanguageModelBuilder(-1, System.Guid.Empty);

        public ILMPreCompileService PreCompileService => this;

        /// <summary>The function block that the signature extends: in its library's context, else in the application's; null when none.</summary>
        public ISignature2 GetBaseSignature(ISignature2 signature, Guid appGuid)
        {
            string stExtends = (signature as Signature)?.Extends;
            if (stExtends == null)
                return null;
            IEnumerable<IPreCompileContext> contexts = SystemInstances.LanguageModelMgr.LibraryContexts.Where(c => string.Equals(c.LibraryPath, signature.LibraryPath, StringComparison.OrdinalIgnoreCase));
            if (signature.LibraryPath == null)
                contexts = new[] { SystemInstances.LanguageModelMgr.GetPrecompileContext(appGuid) };
            return contexts.Where(c => c != null).SelectMany(c => c.AllSignatures).OfType<ISignature2>()
                .FirstOrDefault(s => s.POUType == Operator.FUNCTION_BLOCK && string.Equals(s.OrgName, stExtends.Substring(stExtends.LastIndexOf('.') + 1), StringComparison.OrdinalIgnoreCase));
        }

        public ILMPreCompileSet GetPrecompileSetOfSignature(ISignature signature)
        {
            if (signature.LibraryPath != null)
                return SystemInstances.LanguageModelMgr.LibraryContexts.FirstOrDefault(c => string.Equals(c.LibraryPath, signature.LibraryPath, StringComparison.OrdinalIgnoreCase)) as ILMPreCompileSet;
            return SystemInstances.LanguageModelMgr.AllPreCompileContexts(true, false).FirstOrDefault(c => c.GetSignature(signature.ObjectGuid) != null) as ILMPreCompileSet;
        }

        public IPrecompileScope5 CreatePrecompileScope(ILMPreCompileSet set, Guid signatureGuid) => ((IPreCompileContext5)set).CreatePrecompileScope(signatureGuid);

        /// <summary>The stand-in's signatures have no precompile ids (its types name their signatures by name): none is found.</summary>
        public ISignature GetSignatureForPrecompileID(int nSignatureId) => null;

        public ILMConfigurationService ConfigurationService => this;

        public ICompileOptions CompileOptions => LanguageModel.CompileOptions.Current;

        public ILMCommandService CommandService => this;

        public ILMProviderService LanguageModelProviderService => this;

        /// <summary>No object is excluded from the build in the stand-in.</summary>
        public bool IsExcludedFromBuild(int nProjectHandle, Guid objectGuid) => false;

        /// <summary>Stores the texts of the set's language-model objects, by object GUID.</summary>
        public void SavePreCompileSetToArchive(ILMPreCompileSet set, IArchiveWriter2 writer, ISharedDataStorage sharedDataStorage, Profile profile, IArchiveReporter reporter, PreCompileSetArchiveStorageFormat format)
        {
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (KeyValuePair<Guid, ITextDocument[]> entry in ((PreCompileContext)set).Documents)
                texts[entry.Key.ToString("B")] = string.Join("\n", entry.Value.Select(d => d.Text));
            writer.Save(texts, sharedDataStorage);
        }

        /// <summary>Stores the text of the POU.</summary>
        public void SaveParseTreeToArchive(ILMPreCompileSet set, ICompiledPOU pou, IArchiveWriter2 writer, ISharedDataStorage sharedDataStorage)
        {
            writer.Save(pou.ToString(), sharedDataStorage);
        }
    }
}
