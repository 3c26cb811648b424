/*
 * Defines the short constants hr, ws and ht with the values 0, 1 and 2.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Utl {
        public const short hr = (short)0;
        public const short ws = (short)1;
        public const short ht = (short)2;
    }
}
