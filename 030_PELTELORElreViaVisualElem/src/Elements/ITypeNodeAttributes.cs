using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The attributes that an element's description gives a node, with their values.</summary>
    public interface ITypeNodeAttributes
    {
        bool HasAttribute(string stName);

        /// <summary>The attribute's value; null where the node lacks it.</summary>
        string GetAttributeValue(string stName);
    }

    public class TypeNodeAttributes : ITypeNodeAttributes
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool HasAttribute(string stName) => _values.ContainsKey(stName);

        public string GetAttributeValue(string stName)
        {
            string stValue;
            return _values.TryGetValue(stName, out stValue) ? stValue : null;
        }
    }
}
