/*
 * Wraps one parameter set and hands out typed adapters for single parameters looked up by ID, plus
 * write methods for the reverse direction. Each read creates an empty adapter and then assigns
 * Parameter, whose setter runs the adapter's wrap step and parses the value right away. Writes
 * turn IP bytes into an array string, quote text only for IEC string types, and format booleans
 * according to the parameter's base type.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Provides functions to create parameter adapters for a <see cref="IParameterSet2"/> instance
    /// </summary>
    public class ParameterSetAdapter
    {
        /// <summary>
        /// Every read and write calls GetParameter on this set, so it must not be null.
        /// </summary>
        private IParameterSet2 pset = null;
        /// <summary>
        /// Constructs the factory
        /// </summary>
        /// <param name="pset">Uses parameterlist to obtain a parameter object</param>
        public ParameterSetAdapter(IParameterSet2 pset)
        {
            this.pset = pset;
        }

        public IPAddressParameter readIP(Int64 paramID)
        {
            IPAddressParameter adapter = new IPAddressParameter();
            // Assigning Parameter triggers wrap, so the value is parsed once here; later changes
            // to the parameter are not reflected in this adapter.
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public NumberParameter<T> readNumber<T>(Int64 paramID) where T : IConvertible
        {
            NumberParameter<T> adapter = new NumberParameter<T>();
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public RangeParameter<T> readRange<T>(Int64 paramID) where T : IConvertible
        {
            RangeParameter<T> adapter = new RangeParameter<T>();
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public BooleanParameter readBool(Int64 paramID)
        {
            BooleanParameter adapter = new BooleanParameter();
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public StringParameter readString(Int64 paramID)
        {
            StringParameter adapter = new StringParameter();
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public EnumerationParameter<T> readEnumeration<T>(Int64 paramID) where T : IConvertible
        {
            EnumerationParameter<T> adapter = new EnumerationParameter<T>();
            adapter.Parameter = pset.GetParameter(paramID);
            return adapter;
        }

        public void write(Int64 paramID, Byte[] ipBytes)
        {
            // The IP bytes become an array string and then take the string path below, so a
            // string-typed parameter stores them in quotes.
            String txt = ParamUtil.createArrayStringFromIP(ipBytes);
            write(paramID, txt);
        }

        public void write(Int64 paramID, String txt)
        {
            IParameter param = pset.GetParameter(paramID);
            if (param != null)
            {
                // Only IEC string types are quoted: "abc" is stored as "'abc'", while "5" for a
                // numeric type is stored unchanged.
                if (ConvertIEC.getTypeClass(param.BaseType) == TypeClass.TYPE_STRING)
                {
                    param.Value = "'" + txt + "'";
                }
                else
                {
                    param.Value = txt;
                }
            }
        }

        public void write(Int64 paramID, bool boolValue)
        {
            IParameter param = pset.GetParameter(paramID);
            // If no parameter has this ID, nothing is written, as in the string overload.
            if (param != null)
            {
                // For a BOOL base type, Format returns the IEC boolean text; for any other type it
                // falls back to ToString, giving "True" or "False".
                String txtBool = ConvertIEC.Format(boolValue, param);
                param.Value = txtBool;
            }
        }
    }
}
