/*
 * Three short codes for a call's stage: idle is 0, call is 1 and complete is 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmCallKind {
        public const short Idle = 0;
        public const short Call = 1;
        public const short Complete = 2;
    }
}
