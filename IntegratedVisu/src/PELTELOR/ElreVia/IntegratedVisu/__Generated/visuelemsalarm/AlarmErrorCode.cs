/*
 * Named short error codes in three groups: 0 to 13 with no constant for 5, 102 to 110, and 201 to
 * 210. The class holds only constants and has no members that use them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmErrorCode {
        public const short ErrorNone = 0;
        public const short ErrorOne = 1;
        public const short ErrorTwo = 2;
        public const short ErrorThree = 3;
        public const short ErrorFour = 4;
        public const short ErrorSix = 6;
        public const short ErrorSeven = 7;
        public const short ErrorEight = 8;
        public const short ErrorNine = 9;
        public const short ErrorTen = 10;
        public const short ErrorEleven = 11;
        public const short ErrorTwelve = 12;
        public const short ErrorThirteen = 13;
        /// <summary>
        /// From here the names carry the numeric value itself, so ErrorCode102 equals 102 and
        /// ErrorCode210 equals 210.
        /// </summary>
        public const short ErrorCode102 = 102;
        public const short ErrorCode103 = 103;
        public const short ErrorCode104 = 104;
        public const short ErrorCode105 = 105;
        public const short ErrorCode106 = 106;
        public const short ErrorCode107 = 107;
        public const short ErrorCode108 = 108;
        public const short ErrorCode109 = 109;
        public const short ErrorCode110 = 110;
        public const short ErrorCode201 = 201;
        public const short ErrorCode202 = 202;
        public const short ErrorCode203 = 203;
        public const short ErrorCode204 = 204;
        public const short ErrorCode205 = 205;
        public const short ErrorCode206 = 206;
        public const short ErrorCode207 = 207;
        public const short ErrorCode208 = 208;
        public const short ErrorCode209 = 209;
        public const short ErrorCode210 = 210;
    }
}
