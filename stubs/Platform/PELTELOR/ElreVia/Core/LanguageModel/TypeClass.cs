// Stand-in for the IDE platform: the type classes of the IEC compiler's code generation. The back
// ends name several type classes in more than one spelling; each spelling names the same value.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum TypeClass
    {
        NONE = 0,
        BOOL, Bool = BOOL,
        BIT, Bit = BIT,
        VBIT,
        BYTE, Byte = BYTE,
        WORD, Word = WORD,
        DWORD, DWord = DWORD,
        LWORD, LWord = LWORD,
        SINT, SInt = SINT, Sint = SINT,
        USINT, USInt = USINT,
        INT, Int = INT,
        UINT, UInt = UINT,
        DINT, DInt = DINT, Dint = DINT, int32 = DINT,
        UDINT, UDInt = UDINT,
        LINT, LInt = LINT, Lint = LINT, int64 = LINT,
        ULINT, ULInt = ULINT,
        REAL, Real = REAL, real32 = REAL,
        LREAL, LReal = LREAL, Lreal = LREAL, real64 = LREAL,
        STRING,
        WSTRING,
        TIME, Time = TIME,
        TIME_OF_DAY, TimeOfDay = TIME_OF_DAY,
        DATE, Date = DATE,
        DATE_AND_TIME, DateAndTime = DATE_AND_TIME,
        LTIME, LTime = LTIME, Ltime = LTIME, T_LTIME = LTIME,
        ENUM, Enum = ENUM,
        Subrange,
        POINTER,
        REFERENCE,
        Userdef, TYPE_USERDEF = Userdef,
        Array, TYPE_ARRAY = Array,
        TYPE_ALIAS,
        /// <summary>Any type: what a type that is not known here is taken for.</summary>
        ANY, TYPE_ANY = ANY, Any = ANY,
        TYPE_ENUM = ENUM, TYPE_BOOL = BOOL, TYPE_DINT = DINT, TYPE_UINT = UINT, TYPE_STRING = STRING, TYPE_NONE = NONE,
        T_INT = INT, T_UINT = UINT, T_REAL = REAL, T_TIME = TIME, T_SINT = SINT,
        /// <summary>A subrange of an unsigned type.</summary>
        Unsubrange = ANY + 1,
        None = NONE, USERDEF = Userdef, TOD = TIME_OF_DAY,
    }
}
