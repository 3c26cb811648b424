/*
 * Compare node for the kind of condition a conversion uses. Value reads ConversionCondition, and
 * Assign writes a given value back by unboxing it to ConversionCondition, which throws for a boxed
 * value of any other type.
 */
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>The condition under which a conversion applies.</summary>
    internal class SingleNodeConditionType : SingleNodeBase
    {
        internal SingleNodeConditionType(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider, conversion)
        {
        }

        public override object Value => Conversion.ConversionCondition;

        protected override string Label => "Condition";

        protected override void Assign(IUnitConversionBase conversion, object value)
        {
            conversion.ConversionCondition = (ConversionCondition)value;
        }
    }
}
