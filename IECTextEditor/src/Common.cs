using System.Drawing;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>Helpers of the IEC text editor.</summary>
    internal static class Common
    {
        /// <summary>The image of a variable in the IntelliSense list: blue for inputs, green for outputs, orange for in-outs, grey else.</summary>
        internal static Image GetIcon(IVariable variable)
        {
            Color color = variable.GetFlag(VarFlag.InOut) ? Color.Orange : variable.GetFlag(VarFlag.Input) ? Color.RoyalBlue
                : variable.GetFlag(VarFlag.Output) ? Color.SeaGreen : Color.Gray;
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            using (Brush brush = new SolidBrush(color))
                g.FillRectangle(brush, 3, 3, 10, 10);
            return image;
        }
    }
}
