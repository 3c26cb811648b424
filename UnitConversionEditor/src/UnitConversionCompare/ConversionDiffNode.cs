using System;
using System.Drawing;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>
    /// One conversion of the table, a member of the sentinel's list; it stands opposite the
    /// conversion of the same name, and its fields are its children.
    /// </summary>
    internal class ConversionDiffNode : UnitConversionDiffNodeBase, IDiffGenericListMemberNode
    {
        internal ConversionDiffNode(IDiffGenericContentProviderBase provider, IUnitConversionBase conversion)
            : base(provider)
        {
            Conversion = conversion;
            AddChild(new SingleNodeConversionType(provider, conversion));
            AddChild(new SingleNodeTypeSetting(provider, conversion));
            AddChild(new SingleNodeConditionType(provider, conversion));
            AddChild(new SingleNodeConditionSetting(provider, conversion));
        }

        internal IUnitConversionBase Conversion { get; }

        public int VirtualIndex { get; set; }

        public override Icon Icon => Conversion.ConversionType?.SmallIcon;

        public override bool EqualsFlat(IDiffGenericNode other)
        {
            ConversionDiffNode node = other as ConversionDiffNode;
            return node != null && string.Equals(node.Conversion.ConversionName, Conversion.ConversionName, StringComparison.OrdinalIgnoreCase);
        }

        public override string GetString() => Conversion.ConversionName;
    }
}
