/*
 * Property grid editor that draws a bool value as a check box in the value cell's paint area and
 * then excludes that area from further painting.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;

    public class CheckBoxInPropertyGridEditor : UITypeEditor
    {
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Paint the check box
            if (e.Value != null)
            {
                // The value must be a bool: true draws a checked box and false an empty one, while
                // a null value draws nothing.
                ButtonState state = ((bool)e.Value) ? ButtonState.Checked : ButtonState.Normal;
                ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, state);
            }
            // Prevent other painting from taking place
            e.Graphics.ExcludeClip(e.Bounds);
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The modal edit style makes the grid show its ellipsis button for this property.
            return UITypeEditorEditStyle.Modal;
        }

    }
}
