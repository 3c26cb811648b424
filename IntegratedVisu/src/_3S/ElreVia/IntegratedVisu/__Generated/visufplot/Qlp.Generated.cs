/*
 * Defines eighteen short constants numbered 0 to 17 in declaration order, with the named time
 * units from Millisecond up to Year appearing in increasing unit size.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using _3S.ElreVia.VisuInterfaceExtensions.VisuGraphic;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.ConvertedIECCode;

    public class Qlp
    {
        /// <summary>
        /// Nothing to set up; the values are constants reached through the class name.
        /// </summary>
        public Qlp()
        {
        }

        /// <summary>
        /// Each value is one more than the one above it, so inserting a constant shifts every later
        /// value.
        /// </summary>
        public const short gt = 0;
        public const short Qlq = 1;
        public const short Millisecond = 2;
        public const short Qlr = 3;
        public const short Second = 4;
        public const short Qls = 5;
        public const short Qlt = 6;
        public const short Minute = 7;
        public const short Qlu = 8;
        public const short Qlv = 9;
        public const short Hour = 10;
        public const short Qlw = 11;
        public const short Day = 12;
        public const short Qlx = 13;
        public const short Month = 14;
        public const short Qly = 15;
        public const short Qlz = 16;
        public const short Year = 17;
    }
}
