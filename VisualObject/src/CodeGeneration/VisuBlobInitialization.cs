using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The initial values that elements take from a static table (their "blob init") instead of
    /// assignments: each entry belongs to an element number; Initialize hands an element its entry
    /// through its ElementInfo call.
    /// </summary>
    public class VisuBlobInitInitialization
    {
        private const string TABLE = "__visu_blobinit_table";
        private readonly CodeGenContext _context;
        private readonly List<KeyValuePair<int, string>> _values = new List<KeyValuePair<int, string>>();

        public VisuBlobInitInitialization(CodeGenContext context)
        {
            _context = context;
        }

        /// <summary>The number of the element whose values are added now.</summary>
        public int CurrentElementNumber { get; set; }

        public bool Empty => _values.Count == 0;

        /// <summary>Adds an initial value of the current element.</summary>
        public void AddValue(string stValue)
        {
            _values.Add(new KeyValuePair<int, string>(CurrentElementNumber, stValue));
        }

        public string GetVariableDeclaration()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(CultureInfo.InvariantCulture, "{0} : ARRAY [0..{1}] OF STRING := [", TABLE, _values.Count - 1);
            for (int i = 0; i < _values.Count; i++)
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0}'{1}'", i > 0 ? ", " : string.Empty, _values[i].Value.Replace("'", "$'"));
            sb.Append("];\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// The loop body that hands the element at the loop variable its values; the invariant
        /// (what the loop needs set before it) is given apart. nOffset is the number of entries of
        /// the interface array that lie before this loop's elements.
        /// </summary>
        public string GenerateAssignment(string stItfArray, string stLoopVar, string stElemInfoVar, int nOffset, out string stInvariant)
        {
            stInvariant = string.Format(CultureInfo.InvariantCulture, "{0}.iRequestedInfo := {1};", stElemInfoVar, Attributes.VisuBlobInit);
            return string.Format(CultureInfo.InvariantCulture, "{0}.dwParam1 := ADR({1}[{2} - {3}]);\r\n{4}[{2}].ElementInfo(ADR({0}));",
                stElemInfoVar, TABLE, stLoopVar, nOffset, stItfArray);
        }
    }

    /// <summary>The ids of the elements of a visualisation (or of a group) as a static array.</summary>
    public class VisuBlobElemIdInitialization
    {
        private readonly string _stArrayName;
        private readonly List<int> _ids = new List<int>();

        public VisuBlobElemIdInitialization(string stArrayName)
        {
            _stArrayName = stArrayName;
        }

        public void AddElemId(int nId)
        {
            _ids.Add(nId);
        }

        public string GetVariableDeclaration()
        {
            if (_ids.Count == 0)
                return string.Format(CultureInfo.InvariantCulture, "{0} : ARRAY [0..0] OF INT;\r\n", _stArrayName);
            return string.Format(CultureInfo.InvariantCulture, "{0} : ARRAY [0..{1}] OF INT := [{2}];\r\n",
                _stArrayName, _ids.Count - 1, string.Join(", ", _ids));
        }
    }

    /// <summary>
    /// The number of elements that each frame of a visualisation may show at most, kept in an
    /// array that Initialize fills (each frame asks the visualisations it shows) and that the update
    /// rectangles count with.
    /// </summary>
    public class FramesMaximalElementCounterHelp
    {
        private readonly string _stArrayVar;
        private readonly List<IVisualElem> _frames = new List<IVisualElem>();

        public FramesMaximalElementCounterHelp(string stArrayVar)
        {
            _stArrayVar = stArrayVar;
        }

        public void AddElement(IVisualElem elem)
        {
            if (elem.IsFrame)
                _frames.Add(elem);
        }

        public bool Necessary()
        {
            return _frames.Count > 0;
        }

        public VarInfo GetDeclaration()
        {
            return new VarInfo { vartype = Operator.VAR, name = _stArrayVar, type = string.Format(CultureInfo.InvariantCulture, "ARRAY [0..{0}] OF INT", _frames.Count - 1) };
        }

        public string GetInitializationCode(ILibraryIdentifiers idents, ElementInstanceNameHelper names)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _frames.Count; i++)
            {
                string stFrame = names.GetArrayInstanceName(_frames[i].InstanceName);
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0}[{1}] := {2}({3}.GetElementArray(), {3}.GetElementCount());\r\n",
                    _stArrayVar, i, idents.Visu_FctGetMaximalElementsInList, stFrame);
            }
            return sb.ToString();
        }

        /// <summary>The expression that holds the frame's count.</summary>
        public string GetMaxElementCount(IVisualElem frame)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}[{1}]", _stArrayVar, _frames.IndexOf(frame));
        }
    }
}
