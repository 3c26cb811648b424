namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        /// <summary>
        /// The 3D path library's rounding functions, which its element calls and no file held: the grid
        /// bounds of each axis are Floor(min / spacing) .. Ceiling(max / spacing), and the spacing is
        /// 2 to the power Ceiling(log2(25 / unit)). Both give a DINT, as the callers convert it with
        /// DINT_TO_INT.
        /// </summary>
        public partial class __Visuelem3dpath
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Visu3DPathPoint Visu3DPathPoint;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Visu3DPathRoute Visu3DPathRoute;

            public int Ceiling(double value, IGlobalContext GlobalContext)
            {
                return (int)System.Math.Ceiling(value);
            }

            public int Floor(double value, IGlobalContext GlobalContext)
            {
                return (int)System.Math.Floor(value);
            }
        }
    }
}
