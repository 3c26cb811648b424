using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The complex elements of a visualisation whose initialisation an instance of their own
    /// provides: each such element is handed its instance, and the instances' Initialize runs with
    /// the visualisation's. Filled with what the description trees name (FindDynamicInstancesVisitor).
    /// </summary>
    public class ComplexElementInitialization
    {
        private readonly List<KeyValuePair<string, string>> _elements = new List<KeyValuePair<string, string>>();
        private readonly List<string> _errors = new List<string>();

        /// <summary>Starts a generation of the context's visualisation.</summary>
        public void Fill(CodeGenContext context)
        {
            _elements.Clear();
            _errors.Clear();
        }

        /// <summary>The element (by its instance expression) that the instance initialises.</summary>
        public void Add(string stElement, string stInstance)
        {
            foreach (KeyValuePair<string, string> entry in _elements)
                if (entry.Key == stElement)
                {
                    _errors.Add(string.Format(CultureInfo.InvariantCulture, "{{error '{0}'}}", string.Format(Strings.ComplexInitTwice_Error, stElement)));
                    return;
                }
            _elements.Add(new KeyValuePair<string, string>(stElement, stInstance));
        }

        public bool HasErrors => _errors.Count > 0;

        public string[] ErrorMessages => _errors.ToArray();

        /// <summary>The instances whose values the data server must know.</summary>
        public string[] GetVariableList(VisualObject vo)
        {
            List<string> vars = new List<string>();
            foreach (KeyValuePair<string, string> entry in _elements)
                vars.Add(entry.Value);
            return vars.ToArray();
        }

        /// <summary>The method that initialises the instances (none when there are none), written into the language model.</summary>
        public void GetLanguageModel(XmlWriter writer, VisualObject vo)
        {
            if (_elements.Count == 0)
                return;
            MethodHelper mh = new MethodHelper(Common.GetVisuTypename(vo.MetaObject.Name) + "_ComplexInit", "BOOL");
            StatementList stmts = new StatementList();
            foreach (KeyValuePair<string, string> entry in _elements)
                stmts.AddStatement(string.Format(CultureInfo.InvariantCulture, "{0}.Initialize(ADR({1}));", entry.Value, entry.Key));
            mh.Statements = stmts;
            mh.Generate(new LanguageModelGenerator(writer));
        }
    }
}
