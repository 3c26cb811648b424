/*
 * Declares four short constants, Aji through Ajl, with the consecutive values 0, 1, 2 and 3. As
 * const fields, they are copied into any code that uses them when that code is compiled. Changing
 * a value therefore requires rebuilding every user.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using _3S.ElreVia.Core.Objects;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.CoreIEC611312;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.standarddt;
    using _3S.ElreVia.IntegratedVisu.__Generated.standardlib;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscheduler;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsremote;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstags;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;
    public class Ajh
    {
        
        public const short Aji = 0;
        
        public const short Ajj = 1;
        
        public const short Ajk = 2;
        
        public const short Ajl = 3;
    }
}
