using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.Util
{
    /// <summary>
    /// Creates adapters for the parameters of a <see cref="IParameterSet2"/>.
    /// </summary>
    public class ParameterSetAdapter
    {
        private readonly IParameterSet2 _pset;

        public ParameterSetAdapter(IParameterSet2 pset)
        {
            _pset = pset;
        }

        /// <summary>The structured parameter of that id; check Exists, the id may be unknown.</summary>
        public StructParameter ReadStruct(Int64 paramID)
        {
            return new StructParameter(_pset.GetParameter(paramID));
        }
    }
}
