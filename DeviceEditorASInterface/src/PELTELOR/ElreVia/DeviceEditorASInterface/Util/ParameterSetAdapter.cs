/*
 * Wraps a parameter set that may be null. Each Read method looks the id up and hands the result,
 * null included, to a new adapter. A missing set or id therefore yields an adapter with Exists
 * false, and Write quietly skips it.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// Reads the parameters of a parameter set through adapters and writes them as IEC text.
    /// </summary>
    public class ParameterSetAdapter
    {
        private readonly IParameterSet2 _pset;

        public ParameterSetAdapter(IParameterSet2 pset)
        {
            _pset = pset;
        }

        public BooleanParameter ReadBool(Int64 paramID)
        {
            // Makes a new adapter on each call, parsed from the parameter's value at that moment.
            return new BooleanParameter(_pset?.GetParameter(paramID));
        }

        public NumberParameter<T> ReadNumber<T>(Int64 paramID) where T : IConvertible
        {
            return new NumberParameter<T>(_pset?.GetParameter(paramID));
        }

        public RangeParameter<T> ReadRange<T>(Int64 paramID) where T : IConvertible
        {
            return new RangeParameter<T>(_pset?.GetParameter(paramID));
        }

        public StringParameter ReadString(Int64 paramID)
        {
            return new StringParameter(_pset?.GetParameter(paramID));
        }

        /// <summary>Writes TRUE or FALSE; a missing parameter is left alone.</summary>
        public void Write(Int64 paramID, bool value)
        {
            Write(paramID, value ? "TRUE" : "FALSE");
        }

        public void Write(Int64 paramID, String value)
        {
            // The text is stored as given, so a string value needs its own IEC quotes for
            // StringParameter.StringValue to strip.
            IParameter param = _pset?.GetParameter(paramID);
            if (param != null)
                param.Value = value;
        }
    }
}
