/*
 * Compare node for a conversion's type object, shown by the type's display name; equality and
 * assignment work on the type as a whole.
 */
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>The conversion type of a conversion; types of one class count as equal.</summary>
    internal class SingleNodeConversionType : SingleNodeBase
    {
        internal SingleNodeConversionType(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider, conversion)
        {
        }

        public override object Value => Conversion.ConversionType;

        protected override string Label => "Type";

        public override bool EqualsFlat(IDiffGenericNode other)
        {
            SingleNodeConversionType node = other as SingleNodeConversionType;
            // Only the runtime classes are compared, so two types of one class with different
            // settings count as equal, and two missing types count as equal as well.
            return node != null && node.Value?.GetType() == Value?.GetType();
        }

        public override string GetString() => Label + ": " + Conversion.ConversionType?.Name;

        protected override void Assign(IUnitConversionBase conversion, object value)
        {
            // Stores a clone, so the target conversion never shares the type object with the
            // source; a null type stays null.
            conversion.ConversionType = (IConversionType)((IConversionType)value)?.Clone();
        }
    }
}
