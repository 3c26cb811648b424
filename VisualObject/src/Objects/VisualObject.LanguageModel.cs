using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The code generated for a visualisation: 138's STCodeGenerator writes its function block
    /// (NAME__vis) from the placed elements, and its inputs block (NAME__inp) from their input configurations, with the Guids that the object keeps for it.
    /// </summary>
    public partial class VisualObject
    {
        /// <summary>The language model of the visualisation as the platform reads it (pou and method elements).</summary>
        public string GetLanguageModel()
        {
            ILibraryIdentifiers idents = LibraryIdentifiersFactory.CreateLibraryIdentifiers(MetaObject);
            VisualizationInterfaceInfo itfInfo = _interface.Trim().Length > 0 ? new VisualizationInterfaceInfo(_interface) : null;
            UniqueIdentifierGenerator ids = new UniqueIdentifierGenerator();
            CodeGenContext context = new CodeGenContext(this, itfInfo, ids, idents, null, null);
            if (!FitsVersion(_languageModelEntries.VisuFbDescription, context.MajorLanguageModelVersion))
                _languageModelEntries.RecreateVisuFbDescription(context.MajorLanguageModelVersion, false);
            // The inputs block (NAME__inp, the block's GenInp) first: it names the complex inputs' instances and the variables that the actions write.
            STInputsGenerator inputs = new STInputsGenerator(context);
            List<string> usedInputVariables = new List<string>();
            string stInputs = inputs.GenerateLanguageModel(usedInputVariables);
            STCodeGenerator generator = new STCodeGenerator(_languageModelEntries.VisuFbDescription, inputs.CreatedComplexInputInstances, context, VisualUsageType.Visualization);
            string stCode = generator.Generate(new GlobalErrorChecks(context), usedInputVariables.ToArray(), VisualUsageType.Visualization, null);
            return string.Format("<language-model object-id=\"{0}\">{1}{2}</language-model>", MetaObject.ObjectGuid, stCode, stInputs);
        }

        /// <summary>Whether the kept description has the methods of the version (others, such as the user management's, may be added) (made for another version, it is made again).</summary>
        private static bool FitsVersion(GenericFbDescription desc, MajorLanguageModelVersion version)
        {
            if (desc == null)
                return false;
            System.Collections.Hashtable methods = STCodeGenerator.CreateFbDescription(version, false).Methods;
            foreach (object stName in methods.Keys)
                if (!desc.Methods.ContainsKey(stName))
                    return false;
            return true;
        }

        /// <summary>The interfaces and bodies of the generated language model, as the platform's compiler reads texts.</summary>
        public ITextDocument[] GetSourceDocuments()
        {
            return MetaObject == null ? new ITextDocument[0] : SourceDocuments(GetLanguageModel());
        }

        /// <summary>The interfaces and bodies of a language model's POUs and methods, in their order.</summary>
        internal static ITextDocument[] SourceDocuments(string stLanguageModel)
        {
            XmlDocument lm = new XmlDocument();
            lm.LoadXml(stLanguageModel);
            List<ITextDocument> documents = new List<ITextDocument>();
            foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
                documents.Add(new PELTELOR.ElreVia.TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n', ' ')));
            return documents.ToArray();
        }
    }
}
