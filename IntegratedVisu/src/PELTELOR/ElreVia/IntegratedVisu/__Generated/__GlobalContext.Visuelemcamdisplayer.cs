namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using ChildSlots = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots;
    using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;

    public partial class __GlobalContext
    {
        public partial class __Visuelemcamdisplayer
        {
            /// <summary>
            /// Sets the four corners of region from the rectangle (its
            /// callers fill a label's region from its rectangle before drawing the label text into it).
            /// </summary>
            public void SetRegionFromRect(ChildSlots region, VisuRectangle rect, IGlobalContext GlobalContext)
            {
                ((__GlobalContext)GlobalContext).Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, region, GlobalContext);
            }

            /// <summary>
            /// A colour lightened by percent: each of the ARGB colour's red, green and
            /// blue bytes moves that share of its way to 255, the alpha byte stays. CamDisplayerElement draws its grid
            /// lines in the label colour lightened by 10, so that they stand back behind the curves and the axes.
            /// </summary>
            public long LightenColor(long color, short percent, IGlobalContext GlobalContext)
            {
                return ShiftChannels(color, percent, true);
            }

            /// <summary>
            /// A colour darkened by percent: each of the red, green and blue bytes loses
            /// that share of its value, the alpha byte stays. CamDisplayerElement draws the axes of its curves in the
            /// scale's grid and background colours darkened by 30 and 20, so that they stand out of the grid.
            /// </summary>
            public long DarkenColor(long color, short percent, IGlobalContext GlobalContext)
            {
                return ShiftChannels(color, percent, false);
            }

            private static long ShiftChannels(long color, short percent, bool lighten)
            {
                long result = color & 0xFF000000L;
                for (int shift = 0; shift < 24; shift += 8)
                {
                    long channel = (color >> shift) & 0xFF;
                    channel = lighten ? channel + (255 - channel) * percent / 100 : channel - channel * percent / 100;
                    result |= (channel & 0xFF) << shift;
                }
                return result;
            }
        }
    }
}
