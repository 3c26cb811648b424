using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The I/O mapping of a channel or of one of its elements: the IEC address (given by the
    /// device's place unless the user sets one) and the variables it is mapped to.
    /// </summary>
    internal class IoMapping : IIoMapping, IVariableMappingCollection
    {
        private readonly List<VariableMapping> _mappings = new List<VariableMapping>();

        public bool AutomaticIecAddress { get; set; } = true;

        public string IecAddress { get; set; } = string.Empty;

        public IVariableMappingCollection VariableMappings => this;

        public int Count => _mappings.Count;

        public IVariableMapping this[int nIndex] => _mappings[nIndex];

        public void RemoveAt(int nIndex)
        {
            _mappings.RemoveAt(nIndex);
        }

        public IVariableMapping AddMapping(string stVariable, bool bCreateVariable)
        {
            VariableMapping mapping = new VariableMapping { Variable = stVariable, CreateVariable = bCreateVariable };
            _mappings.Add(mapping);
            return mapping;
        }

        private class VariableMapping : IVariableMapping2
        {
            public string Variable { get; set; }

            public bool CreateVariable { get; set; }

            public string DefaultVariable { get; set; }
        }
    }
}
