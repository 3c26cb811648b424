using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The code generated for a visualisation: its function block (NAME__vis) with an instance of
    /// each placed element, the array of their element interfaces, and the Initialize method that
    /// fills the array and initialises every element. Built with 138's generator helpers
    /// (FbHelper, MethodHelper, StatementList, ForHelper, LanguageModelGenerator). The element
    /// repository, which describes the properties of each element type, is not in the tree, so an
    /// element is initialised from what it holds: its instance, its type and its place.
    /// </summary>
    public partial class VisualObject
    {
        private const string INTERFACEARRAY = "IElemArray";

        /// <summary>The language model of the visualisation as the platform reads it (pou and method elements).</summary>
        public string GetLanguageModel()
        {
            ILibraryIdentifiers idents = LibraryIdentifiersFactory.CreateLibraryIdentifiers(MetaObject);
            FbHelper fb = new FbHelper(Common.GetVisuTypename(MetaObject.Name), " IMPLEMENTS " + idents.Interfaces.IVisualization, true);
            fb.Attributes.Add("visuattr_hasinterfacechecksum", string.Empty);
            if (Interface.Trim().Length == 0)
                fb.Attributes.Add("visuattr_emptyinterface", string.Empty);
            MethodHelper init = new MethodHelper(VisualElementMethods.INIT, "BOOL");
            init.Declaration.AddVariable(Core.LanguageModel.Operator.VAR_INPUT, idents.Interfaces.IVisualization, "pParent");
            StatementList stmts = new StatementList();
            FlatVisualElementList elements = new FlatVisualElementList(_elements);
            HashSet<string> names = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < elements.Count; i++)
            {
                IVisualElem elem = elements[i].Element;
                VisualSourcePosition position = VisualSourcePosition.GetCompilePositionForElement(new VisualElemIndexOrID(i));
                if (!names.Add(elem.InstanceName))
                {
                    stmts.AddStatement(string.Format("{{error 'The instance name {0} is used by more than one element'}}", elem.InstanceName), position);
                    continue;
                }
                position.ElementName = true;
                fb.Declaration.AddVariable(elem.TypeName, elem.InstanceName, position);
                stmts.AddStatement(string.Format(CultureInfo.InvariantCulture, "{0}[{1}] := {2};", INTERFACEARRAY, i, elem.InstanceName));
            }
            if (elements.Count > 0)
            {
                fb.Declaration.AddVariable(string.Format(CultureInfo.InvariantCulture, "ARRAY [0..{0}] OF {1}", elements.Count - 1, idents.Interfaces.IVisualElement), INTERFACEARRAY);
                ForHelper loop = new ForHelper();
                loop.SetStartExpression("_visu_localloop_element_index", "INT", "0");
                loop.StopExpression = (elements.Count - 1).ToString(CultureInfo.InvariantCulture);
                loop.SetControlledStatement(new Statement(string.Format("{0}[{1}].Initialize(THIS^)", INTERFACEARRAY, loop.RunVar)));
                stmts.AddStatement(loop);
            }
            init.Statements = stmts;
            fb.AddMethod(init);

            StringWriter text = new StringWriter();
            using (XmlWriter writer = new XmlTextWriter(text))
            {
                writer.WriteStartElement("language-model");
                writer.WriteAttributeString("object-id", MetaObject.ObjectGuid.ToString());
                fb.Generate(new LanguageModelGenerator(writer));
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>The interfaces and bodies of the generated language model, as the platform's compiler reads texts.</summary>
        public ITextDocument[] GetSourceDocuments()
        {
            if (MetaObject == null)
                return new ITextDocument[0];
            XmlDocument lm = new XmlDocument();
            lm.LoadXml(GetLanguageModel());
            List<ITextDocument> documents = new List<ITextDocument>();
            foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
                documents.Add(new PELTELOR.ElreVia.TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n', ' ')));
            return documents.ToArray();
        }
    }
}
