/*
 * Settable data for a call notification: a function block instance name and an additional
 * parameter structure.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{9EE2FB53-BA71-45d8-B2AD-EDFD743D1513}")]
    public class CallNotifiable : ICallNotifiable
    {
        public string FunctionblockInstance { get; set; }

        public string AdditionalParameterStructure { get; set; }
    }
}
