/*
 * Compare node for a conversion's condition value, the language list or the comparison string.
 * Value reads that value from the node's conversion under the label "Condition value", and Assign
 * writes a given string into the conversion it is passed.
 */
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>The value of a conversion's condition (languages or a comparison).</summary>
    internal class SingleNodeConditionSetting : SingleNodeBase
    {
        internal SingleNodeConditionSetting(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider, conversion)
        {
        }

        public override object Value => Conversion.ConditionValue;

        protected override string Label => "Condition value";

        protected override void Assign(IUnitConversionBase conversion, object value)
        {
            conversion.ConditionValue = (string)value;
        }
    }
}
