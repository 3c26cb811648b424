using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
    /// <summary>Collects the text of one method body for the code list table as its list of pieces.</summary>
    public class MultipleStringBuilder
    {
        private List<string> _pieces = new List<string>();

        public void Append(string st)
        {
            _pieces.Add(st);
        }

        /// <summary>The pieces appended since the last release; starts a new list.</summary>
        public List<string> Release()
        {
            List<string> pieces = _pieces;
            _pieces = new List<string>();
            return pieces;
        }
    }
}
