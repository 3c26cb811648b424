/*
 * Compare node for a conversion's setting string. Value reads ConversionSetting under the label
 * "Setting", and Assign writes a given string into the ConversionSetting of the conversion it is
 * passed.
 */
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>The setting of a conversion's type (its expressions).</summary>
    internal class SingleNodeTypeSetting : SingleNodeBase
    {
        internal SingleNodeTypeSetting(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider, conversion)
        {
        }

        public override object Value => Conversion.ConversionSetting;

        protected override string Label => "Setting";

        protected override void Assign(IUnitConversionBase conversion, object value)
        {
            conversion.ConversionSetting = (string)value;
        }
    }
}
