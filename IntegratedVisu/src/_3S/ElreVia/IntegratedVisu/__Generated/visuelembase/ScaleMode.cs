/*
 * Names six Int16 codes, None through Custom, numbered 0 to 5, for places where a scale mode is
 * stored as a short.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using VisuInterfaceExtensions;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ScaleMode
    {
        public const System.Int16 None = (short)0;

        public const System.Int16 Horizontal = (short)1;

        public const System.Int16 Vertical = (short)2;

        public const System.Int16 Both = (short)3;

        public const System.Int16 Inverse = (short)4;

        public const System.Int16 Custom = (short)5;
    }
}
