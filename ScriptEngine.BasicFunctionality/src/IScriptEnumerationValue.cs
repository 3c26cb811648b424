using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject.Interfaces;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// A data element whose value is one of a fixed set of enumeration values.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptEnumerationDataElement : IScriptValueDataElement
    {
        IScriptEnumerationValue enum_value { get; set;}

        IEnumerable<IScriptEnumerationValue> allowed_values { get; }

        /// <summary>
        /// Reads or writes the chosen value by its position among allowed_values instead of by
        /// object.
        /// </summary>
        int value_index { get; set; }
        /// <summary>
        /// Reads the value from the device when online. The timeout defaults to 1000, which is
        /// presumably milliseconds.
        /// </summary>
        IScriptEnumerationValue read_online_enum_value(int nTimeout = 1000);
        void write_online_value(IScriptEnumerationValue value);

    }

    /// <summary>
    /// This interface enables interface value of member of type IEnumerationValue.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptEnumerationValue
    {
        /// <summary>
        /// Points back to the data element this value belongs to.
        /// </summary>
        IScriptEnumerationDataElement parent { get; }
        /// <summary>
        /// Property Identifier
        /// </summary>
        string identifier { get; }

        /// <summary>
        /// Property Visible name
        /// </summary>
        string visible_name { get; }

        /// <summary>
        /// Property Description
        /// </summary>
        string description { get; }

        /// <summary>
        /// Property Value
        /// </summary>
        string value { get; }

        /// <summary>
        /// Property Index
        /// </summary>
        int index { get; }
    }
}
