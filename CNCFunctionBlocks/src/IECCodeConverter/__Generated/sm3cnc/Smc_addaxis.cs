/*
 * Axis bit flags, one bit per constant from X (1, bit 0) up to A6 (2048, bit 11); OR them to name
 * several axes, e.g. X|Y|Z gives 1+2+4 = 7.
 */
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    public class Smc_addaxis
    {
        public const short ADDAXIS_X = 1;
        public const short ADDAXIS_Y = 2;
        public const short ADDAXIS_Z = 4;
        public const short addaxis_a = 8;
        public const short ADDAXIS_B = 16;
        public const short ADDAXIS_C = 32;
        public const short ADDAXIS_P = 64;
        public const short ADDAXIS_Q = 128;
        public const short ADDAXIS_U = 256;
        public const short ADDAXIS_V = 512;
        public const short ADDAXIS_W = 1024;
        public const short ADDAXIS_A6 = 2048;
        /// <summary>
        /// 65535 sets all sixteen bits but is above short's maximum of 32767, so it goes through a
        /// conversion call, and a method result can only fill a static field, not a const.
        /// </summary>
        public static short ADDAXIS_ALL = __ConversionFunctions.UINT_TO_INT(65535);
    }
}
