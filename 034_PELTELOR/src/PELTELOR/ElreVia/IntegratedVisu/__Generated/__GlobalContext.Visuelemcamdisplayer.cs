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
            /// Sets the four corners of region from the rectangle (old name xqa, which no piece held; written from its
            /// callers, which fill a label's region from its rectangle before drawing the label text into it).
            /// </summary>
            public void xqa(ChildSlots region, VisuRectangle rect, IGlobalContext GlobalContext)
            {
                ((__GlobalContext)GlobalContext).Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, region, GlobalContext);
            }
        }
    }
}
