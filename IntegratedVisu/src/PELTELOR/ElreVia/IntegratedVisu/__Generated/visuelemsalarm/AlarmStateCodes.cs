/*
 * Holds fixed short codes as public instance fields, each set by its initializer: main codes 0 to
 * 5 and 10 to 22, sub codes 0, 1 and 3 to 6, and extended codes 102 and 110.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class AlarmStateCodes
    {
        public short Code0 = 0;
        public short Code1 = 1;
        public short Code2 = 2;
        public short Code3 = 3;
        public short Code4 = 4;
        public short Code5 = 5;
        public short Code10 = 10;
        public short Code11 = 11;
        public short Code12 = 12;
        public short Code13 = 13;
        public short Code14 = 14;
        public short Code15 = 15;
        public short Code16 = 16;
        public short Code17 = 17;
        public short Code18 = 18;
        public short Code19 = 19;
        public short Code20 = 20;
        public short Code21 = 21;
        public short Code22 = 22;
        public short SubCode0 = 0;
        public short SubCode1 = 1;
        public short SubCode3 = 3;
        public short SubCode4 = 4;
        public short SubCode5 = 5;
        public short SubCode6 = 6;
        public short ExtCode102 = 102;
        public short ExtCode110 = 110;
        /// <summary>
        /// Neither the constructor nor __Init reads the context or sets a field, so each instance
        /// keeps the initializer values until a caller writes a field.
        /// </summary>
        public AlarmStateCodes(IGlobalContext GlobalContext)
        {
        }
        public void __Init(IGlobalContext GlobalContext)
        {
        }
    }
}
