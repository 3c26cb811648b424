using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// Numbered constants 0 to 9, with ei equal to 10, one more than the last.
    /// </summary>
    public class Aca
    {
        public const short Acb = 0; // INT
        public const short Acc = 1; // INT
        public const short Acd = 2; // INT
        public const short Ace = 3; // INT
        public const short Acf = 4; // INT
        public const short Acg = 5; // INT
        public const short Ach = 6; // INT
        public const short Aci = 7; // INT
        public const short Acj = 8; // INT
        public const short Ack = 9; // INT
        public const short ei = 10; // INT
    } // class Aca
} // namespace visuelemsalarm
