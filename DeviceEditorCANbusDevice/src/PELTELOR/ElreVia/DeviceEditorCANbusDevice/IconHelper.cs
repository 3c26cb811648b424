/*
 * Creates shared 16-pixel images once, when the class is first used. Small scales down system
 * icons. Draw paints letter squares in a given background colour with a grey frame, or a red frame
 * for protected objects and folders. Draw is internal so that Icons can build its tool bar images
 * the same way.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The small images of the editor's lists and forms: the system's icons where one fits, else a
    /// coloured square with a letter (protected objects and folders framed in red).
    /// </summary>
    internal static class IconHelper
    {
        public static readonly Icon sSafetyIconSmall = new Icon(SystemIcons.Shield, 16, 16);
        public static readonly Image s_imgErrorBmpSmall = Small(SystemIcons.Error);
        public static readonly Image s_imgWarningBmpSmall = Small(SystemIcons.Warning);
        public static readonly Image s_imgOKBmpSmall = Small(SystemIcons.Information);
        public static readonly Image s_imgObject = Draw(Color.White, "O", false);
        public static readonly Image s_imgProtectedObject = Draw(Color.White, "O", true);
        public static readonly Image s_imgFolder = Draw(Color.Khaki, "F", false);
        public static readonly Image s_imgProtectedFolder = Draw(Color.Khaki, "F", true);
        public static readonly Image s_imgMapToExisting = Draw(Color.LightBlue, "V", false);
        public static readonly Image s_imgInputChannel = Draw(Color.LightGreen, "I", false);
        public static readonly Image s_imgOutputChannel = Draw(Color.LightSalmon, "Q", false);
        public static readonly Image s_imgSafeInputChannel = Draw(Color.Yellow, "I", false);
        public static readonly Image s_imgSafeOutputChannel = Draw(Color.Yellow, "Q", false);

        /// <summary>
        /// Scales the icon's bitmap to a new 16 by 16 bitmap.
        /// </summary>
        private static Image Small(Icon icon)
        {
            return new Bitmap(icon.ToBitmap(), 16, 16);
        }

        /// <summary>
        /// Fills 14 by 14 pixels from (1,1) and frames a 13 by 13 rectangle. Because the outline is
        /// drawn one pixel wider than its size, the frame covers pixels 1 to 14 and lines up with
        /// the fill. The letter is drawn at (3,2) in a 7-point bold font. Each call returns a new
        /// bitmap.
        /// </summary>
        internal static Image Draw(Color back, string stLetter, bool bProtected)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(back))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
            {
                g.FillRectangle(brush, 1, 1, 14, 14);
                g.DrawRectangle(bProtected ? Pens.Red : Pens.Gray, 1, 1, 13, 13);
                g.DrawString(stLetter, font, Brushes.Black, 3, 2);
            }
            return bitmap;
        }
    }
}
