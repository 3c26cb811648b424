/*
 * Tree-table node for one SafetyIoRange that adds safety-specific cell values to the base node.
 * GetValue answers the inverted-data column itself and defers every other column to the base. For
 * the range-name column it then swaps the icon for a safe input or safe output icon.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRange
{
    class SafetyIoRangeNode:IoRangeNodeBase
    {
        public DeviceEditorCANbusDevice.Safety.IoRanges.SafetyIoRange ItemData { get { return base.ItemData as DeviceEditorCANbusDevice.Safety.IoRanges.SafetyIoRange; } }
        public SafetyIoRangeModel Model { get { return base.Model as SafetyIoRangeModel; } }

        public SafetyIoRangeNode(DeviceEditorCANbusDevice.Safety.IoRanges.SafetyIoRange item, SafetyIoRangeModel model)
            : base(item, model)
        {

        }

        public override object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == Model.Column_InverseIndex)
            {
                // Shows uiInverseIndex as an unsigned value through conv.GetInteger; the base node
                // is not asked for this column.
                return conv.GetInteger(ItemData.uiInverseIndex, Core.LanguageModel.TypeClass.UInt);
            }
            else
            {
                object res = base.GetValue(nColumnIndex);
                if (nColumnIndex == Model.ColumnIndex_RangeName)
                {
                    IconLabelTreeTableViewCellData iconlabel = res as IconLabelTreeTableViewCellData;
                    // Only an icon-label cell is replaced, and the base label text is kept. Output
                    // ranges get the safe output icon and every other I/O type the safe input
                    // icon.
                    if (iconlabel != null)
                    {
                        res = new IconLabelTreeTableViewCellData((this.ItemData.IOType == DeviceEditorCANbusDevice.IORangeEnum.Output) ? IconHelper.s_imgSafeOutputChannel : IconHelper.s_imgSafeInputChannel, iconlabel.Label);
                    }
                }
                return res;
            }
        }
    }
}
