using PELTELOR.ElreVia.DeviceObject;
using System;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Base class for all traits of a parameter that the adapters encapsulating
    /// </summary>
    public abstract class ParamAdapter
    {
        /// <summary>
        /// Called every time Parameter is set, including when it is set to null. Derived classes
        /// refresh their cached values from it.
        /// </summary>
        protected abstract void wrap(IParameter param);

        private IParameter _parameter;
        /// <summary>
        /// Property must be set when the instance of a sterotype adapter is created
        /// </summary>
        public IParameter Parameter
        {
            get { return _parameter; }
            set
            {
                // Assigned before wrap so that the Exists and Parameter checks inside wrap see the
                // new value.
                _parameter = value;
                wrap(_parameter);
            }
        }

        public ParamAdapter() { }
        
        public ParamAdapter(IParameter param)
        {
            Parameter = param;
        }

        /// <summary>
        /// Helps to avoid calling the parameter object when only the value is needed.
        /// </summary>
        public String Value
        {
            get
            {
                // Null when no parameter is attached, which is distinct from an empty value.
                return (Exists) ? Parameter.Value : null;
            }
        }

        public bool Exists
        {
            get { return (Parameter != null); }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes range data information of a parameter 
    /// </summary>
    public class RangeParameter<T> : ParamAdapter where T : IConvertible
    {  
        /// <summary>
        /// Minimum and Maximum stay default(T) when the parameter is absent, is not a range type,
        /// or has a bound that does not parse.
        /// </summary>
        private T min = default(T)  ;          
        public T Minimum
        {
            get { return min; }
        }

        private T max = default(T);
        public T Maximum
        {
            get { return max; }
        }

        protected override void wrap(IParameter param)
        {
            if (Exists && Parameter.IsRangeType)
            {
                ConvertIEC.TryParseNumeric(Parameter.MinValue, out min);
                ConvertIEC.TryParseNumeric(Parameter.MaxValue, out max);
            }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes for numeric right assumption is required
    /// </summary>
    public class NumberParameter<T> : ParamAdapter where T: IConvertible
    {
        /// <summary>
        /// Stays default(T), which is 0 for numbers, when the parameter is missing or its value
        /// does not parse. A later assignment of null keeps the previous value.
        /// </summary>
        private T _numericValue;
        public T NumericValue
        {
            get { return _numericValue; }
        }

        private bool valid = false;

        protected override void wrap(IParameter param)
        {
            if (Exists)
            {
                valid = ConvertIEC.TryParseNumeric(param.Value, out _numericValue);
            }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes for IEC string representation towards .NET
    /// </summary>
    public class StringParameter : ParamAdapter
    {
        protected override void wrap(IParameter param)
        {
            if (Exists)
            {
            }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes for ip address parameters (WSTRING in IEC)
    /// </summary>
    public class IPAddressParameter : ParamAdapter
    {
        /// <summary>
        /// Null until a parameter is attached.
        /// </summary>
        private Byte[] _addressBytes;

        protected override void wrap(IParameter param)
        {
            if (Exists)
            {
                _addressBytes = ParamUtil.createIPfromArrayString(param.Value);
            }
        }

        public Byte[] AddressBytes 
        {
            get { return _addressBytes; }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes boolean parameters
    /// </summary>
    public class BooleanParameter : ParamAdapter
    {
        /// <summary>
        /// False when the parameter is missing or its value is not a readable boolean.
        /// </summary>
        private bool _booleanValue;
        public bool BooleanValue
        {
            get { return _booleanValue; }
        }

        private bool valid = false;

        protected override void wrap(IParameter param)
        {
            if (Exists)
            {
                valid = ConvertIEC.TryParseBool(param.Value, out _booleanValue);
            }
        }
    }

    /// <summary>
    /// extension to <see cref="ParamAdapter"/> that stereotypes for enumeration value parameters
    /// </summary>
    public class EnumerationParameter<T> : ParamAdapter where T : IConvertible
    {
        /// <summary>
        /// Empty, not null, when the parameter is missing or is not an enumeration.
        /// </summary>
        ExtEnumerationValue<T>[] _enums = new ExtEnumerationValue<T>[0];
        public ExtEnumerationValue<T>[] EnumValues
        {
            get { return _enums; }
        }

        protected override void wrap(IParameter param)
        {
            if (Exists && param.IsEnumeration)
            {
                IEnumerationDataElement enumdata = param as IEnumerationDataElement;
                if (enumdata != null)
                {
                    IEnumerationValue[] enums = enumdata.EnumerationValues;
                    _enums = new ExtEnumerationValue<T>[enums.Length];
                    for (int i = 0; i < enums.Length; i++)
                    {
                        String valStr = enumdata.GetValueForEnumeration(enums[i]);
                        T numericValue;
                        // Entries whose value does not parse stay null. The array length therefore
                        // always matches the enumeration count.
                        bool succ = ConvertIEC.TryParseNumeric(valStr, out numericValue);
                        if (succ)
                        {
                            _enums[i] = new ExtEnumerationValue<T>(enums[i], numericValue);
                        }
                    }
                }
            }
        }
    }
}
