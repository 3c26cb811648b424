/*
 * Two short codes for a flag state: on is 1 and off is 2, so 0 matches neither.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmCallFlag {
        public const short FlagOn = 1;
        public const short FlagOff = 2;
    }
}
