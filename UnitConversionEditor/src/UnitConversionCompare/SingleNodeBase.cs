using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>
    /// One field of a conversion (its type, type setting, condition or condition value) with its
    /// value; it stands opposite the same field of the other side's conversion.
    /// </summary>
    internal abstract class SingleNodeBase : UnitConversionDiffNodeBase, IDiffGenericNodeWithSimpleValue
    {
        protected SingleNodeBase(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider)
        {
            Conversion = conversion;
        }

        protected IUnitConversionBase Conversion { get; }

        public abstract object Value { get; }

        protected abstract string Label { get; }

        public override bool EqualsFlat(IDiffGenericNode other)
        {
            return other != null && other.GetType() == GetType() && Equals(((SingleNodeBase)other).Value, Value);
        }

        public override string GetString() => Label + ": " + Value;

        /// <summary>Sets the value on the conversion of the same id in the object being modified.</summary>
        public void AssignValue(IObject modifiableObject, object value)
        {
            IUnitConversionBase conversion = ((IUnitConversionObject)modifiableObject).GetConversion(Conversion.ConversionId);
            if (conversion != null)
                Assign(conversion, value);
        }

        protected abstract void Assign(IUnitConversionBase conversion, object value);
    }
}
