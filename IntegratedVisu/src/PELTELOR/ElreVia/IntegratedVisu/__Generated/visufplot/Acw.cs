/*
 * Three Int16 constants with the values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Acw
    {
        public const System.Int16 Acx = 0;
        public const System.Int16 Acy = 1;
        public const System.Int16 blj = 2;
        public Acw() 
        {
        }
    }
}
