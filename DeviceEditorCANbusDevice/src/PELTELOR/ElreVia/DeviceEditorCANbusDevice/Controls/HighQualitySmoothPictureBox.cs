using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// A picture box that scales its image with high-quality interpolation and smoothing.
    /// </summary>
    public class HighQualitySmoothPictureBox : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            base.OnPaint(pe);
        }
    }
}
