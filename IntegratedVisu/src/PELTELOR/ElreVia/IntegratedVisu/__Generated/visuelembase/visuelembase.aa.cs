/*
 * Flag constants: zero for Empty plus the single-bit values 1 through 128, so several can be
 * combined with bitwise OR into one short.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ItemFlags {
        public const short Empty = 0;
        public const short First = 1;
        public const short Second = 2;
        public const short Third = 4;
        public const short Fourth = 8;
        public const short Fifth = 16;
        public const short Sixth = 32;
        public const short Seventh = 64;
        public const short Eighth = 128;
    }
}
