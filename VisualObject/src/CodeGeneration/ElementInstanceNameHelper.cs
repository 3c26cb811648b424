using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The element instances of a visualisation as arrays, one of each element type: an element is
    /// reached as an entry of the array of its type (compilers from 3.2.0.4 on). An instance name
    /// that two elements have is an error.
    /// </summary>
    public class ElementInstanceNameHelper
    {
        private readonly Dictionary<string, string> _arrayInstanceNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> _countsByType = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _errors = new List<string>();

        public ElementInstanceNameHelper(FlatVisualElementList elements)
        {
            foreach (FlatVisualElementEntry entry in elements)
            {
                IVisualElem elem = entry.Element;
                if (_arrayInstanceNames.ContainsKey(elem.InstanceName))
                {
                    _errors.Add(string.Format(CultureInfo.InvariantCulture, "{0}\r\n{{error '{1}'}}",
                        VisualSourcePosition.GetCompilePositionForElement(entry.RootElementListIndex).PositionPragma,
                        string.Format(Strings.DuplicateInstanceName_Error, elem.InstanceName)));
                    continue;
                }
                int nIndex;
                _countsByType.TryGetValue(elem.TypeName, out nIndex);
                _countsByType[elem.TypeName] = nIndex + 1;
                _arrayInstanceNames[elem.InstanceName] = string.Format(CultureInfo.InvariantCulture, "{0}[{1}]", GetArrayName(elem.TypeName), nIndex);
            }
        }

        public bool HasErrors => _errors.Count > 0;

        /// <summary>The errors as pragmas, each after the position of its element.</summary>
        public string[] ErrorMessages => _errors.ToArray();

        /// <summary>The array entry that holds the element of the instance name.</summary>
        public string GetArrayInstanceName(string stInstanceName)
        {
            string stName;
            return _arrayInstanceNames.TryGetValue(stInstanceName, out stName) ? stName : stInstanceName;
        }

        /// <summary>Declares the arrays of the element types.</summary>
        public void AddDeclarations(DeclarationHelper decl)
        {
            foreach (KeyValuePair<string, int> type in _countsByType)
                decl.AddVariable(string.Format(CultureInfo.InvariantCulture, "ARRAY [0..{0}] OF {1}", type.Value - 1, type.Key), GetArrayName(type.Key));
        }

        private static string GetArrayName(string stTypeName)
        {
            return "_visu_elems_" + Regex.Replace(stTypeName, "[^A-Za-z0-9_]", "_");
        }
    }
}
