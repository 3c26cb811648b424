/*
 * Wraps one parameter, which may be absent, in a typed view. The base keeps the parameter and its
 * raw text. Each subclass parses that text once, in its constructor, into a read-only field. A
 * missing parameter leaves the field at default(T), so callers check Exists to tell a real zero or
 * false from an absent parameter.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// A parameter of a parameter set read as a value of some kind; the parameter may be missing
    /// (Exists false), then the value is the kind's default.
    /// </summary>
    public abstract class ParamAdapter
    {
        protected ParamAdapter(IParameter param)
        {
            Parameter = param;
        }

        public IParameter Parameter { get; }

        public String Value
        {
            // Raw IEC text, with the quotes still on for strings.
            get { return Exists ? Parameter.Value : null; }
        }

        public bool Exists
        {
            get { return Parameter != null; }
        }
    }

    public class BooleanParameter : ParamAdapter
    {
        private readonly bool _booleanValue;

        public BooleanParameter(IParameter param) : base(param)
        {
            // Parsing happens only here, so later changes to the parameter's Value are not seen by
            // BooleanValue.
            if (Exists)
                ConvertIEC.TryParseBool(param.Value, out _booleanValue);
        }

        public bool BooleanValue
        {
            get { return _booleanValue; }
        }
    }

    public class NumberParameter<T> : ParamAdapter where T : IConvertible
    {
        private readonly T _numericValue;

        public NumberParameter(IParameter param) : base(param)
        {
            if (Exists)
                ConvertIEC.TryParseNumeric(param.Value, out _numericValue);
        }

        public T NumericValue
        {
            get { return _numericValue; }
        }
    }

    public class RangeParameter<T> : NumberParameter<T> where T : IConvertible
    {
        private readonly T _min;
        private readonly T _max;

        public RangeParameter(IParameter param) : base(param)
        {
            // Without a range on the parameter, both bounds stay default(T), for example 0 and 0
            // for int, which looks the same as a real 0..0 range.
            if (Exists && param.IsRangeType)
            {
                ConvertIEC.TryParseNumeric(param.MinValue, out _min);
                ConvertIEC.TryParseNumeric(param.MaxValue, out _max);
            }
        }

        public T Minimum
        {
            get { return _min; }
        }

        public T Maximum
        {
            get { return _max; }
        }
    }

    public class StringParameter : ParamAdapter
    {
        public StringParameter(IParameter param) : base(param)
        {
        }

        /// <summary>The text without the IEC quotes ('abc' gives abc); null when the parameter is missing.</summary>
        public String StringValue
        {
            // Trim drops every leading and trailing quote, not just one pair: 'it''s' gives it''s.
            get { return Exists ? Parameter.Value.Trim('\'') : null; }
        }
    }
}
