/*
 * Six Int16 constants, Vct 255 plus 0 through 4, matching member for member the separate Vcs in
 * ConvertedIECCode.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    public class Vcs
    {
        public const System.Int16 Vct = 255;
        public const System.Int16 Rsp = 0;
        public const System.Int16 jpy = 2;
        public const System.Int16 Vcu = 3;
        public const System.Int16 Vcv = 4;
        public const System.Int16 Vcw = 1;
    }
}
