/*
 * Short constants numbering eight action codes from 0 to 7; ReadWrite is 3, equal to Read plus
 * Write.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ActionCodes {
        public const short Default = 0;
        public const short Read = 1;
        public const short Write = 2;
        public const short ReadWrite = 3;
        public const short Append = 4;
        public const short Open = 5;
        public const short Close = 6;
        public const short Flush = 7;
    }
}
