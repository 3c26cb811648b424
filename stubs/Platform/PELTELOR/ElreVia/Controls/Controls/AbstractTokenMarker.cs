// Stand-in for the IDE platform: the token class ids of the text editor control's syntax colouring.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public abstract class AbstractTokenMarker
    {
        public const byte KEYWORD = 1;
        public const byte OPERATOR = 2;
        public const byte INTEGER = 3;
        public const byte REAL = 4;
        public const byte BOOLEAN = 5;
        public const byte SINGLE_BYTE_STRING = 6;
        public const byte DOUBLE_BYTE_STRING = 7;
        public const byte DURATION = 8;
        public const byte DATE = 9;
        public const byte TIME_OF_DAY = 10;
        public const byte DATE_AND_TIME = 11;
        public const byte COMMENT = 12;
        public const byte DOC_COMMENT = 13;
        public const byte PRAGMA = 14;
        public const byte REGION_PRAGMA = 15;
        public const byte DIRECT_VARIABLE = 16;
        public const byte ERROR = 17;
        public const byte IDENTIFIER = 22;
    }
}
