// Stand-in for the IDE platform: the names that the IEC compiler and its code generators share:
// the runtime functions that generated code calls where the processor has no instruction, and the
// target settings of the code generators.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class CGConstants
    {
        public const string TRG_RTS_OPERATING_SYSTEM = "codegenerator\\rts-operating-system";
        public const string TRG_BREAKPOINT_SIZE = "codegenerator\\breakpoint-size";
        public const string TRG_OPERATING_SYSTEM = "codegenerator\\operating-system";
        public const string TRG_WINDOWS_STACK_ALLOCATION = "codegenerator\\windows-stack-allocation";
        public const string TRG_SSE2_UNIT = "codegenerator\\sse2-unit";
        public const string TRG_AVX_UNIT = "codegenerator\\avx-unit";
        public const string TRG_BREAKPOINT_MARK_AFTER_EXTERNAL_CALL = "codegenerator\\breakpoint-mark-after-external-call";
        public const string TRG_LTICK = "codegenerator\\ltick";

        public const string any32_to_string = "any32_to_string";
        public const string any32_to_wstring = "any32_to_wstring";
        public const string any64_to_string = "any64_to_string";
        public const string any64_to_wstring = "any64_to_wstring";
        public const string any32_to_real32 = "any32_to_real32";
        public const string any32_to_real64 = "any32_to_real64";
        public const string any64_to_real32 = "any64_to_real32";
        public const string any64_to_real64 = "any64_to_real64";
        public const string get_ltime = "get_ltime";
        public const string get_time = "get_time";
        public const string int32_div = "int32_div";
        public const string int64_div = "int64_div";
        public const string int64_to_any32 = "int64_to_any32";
        public const string new_real32_to_string = "new_real32_to_string";
        public const string new_real32_to_wstring = "new_real32_to_wstring";
        public const string real32_acos = "real32_acos";
        public const string real32_asin = "real32_asin";
        public const string real32_atan = "real32_atan";
        public const string real32_cos = "real32_cos";
        public const string real32_div = "real32_div";
        public const string real32_exp = "real32_exp";
        public const string real32_expt = "real32_expt";
        public const string real32_ln = "real32_ln";
        public const string real32_log = "real32_log";
        public const string real32_sin = "real32_sin";
        public const string real32_tan = "real32_tan";
        public const string real32_to_wstring = "real32_to_wstring";
        public const string real32_trunc = "real32_trunc";
        public const string real64_trunc = "real64_trunc";
        public const string real32_to_any32 = "real32_to_any32";
        public const string real32_to_any64 = "real32_to_any64";
        public const string real64_acos = "real64_acos";
        public const string real64_asin = "real64_asin";
        public const string real64_atan = "real64_atan";
        public const string real64_cos = "real64_cos";
        public const string real64_div = "real64_div";
        public const string real64_exp = "real64_exp";
        public const string real64_expt = "real64_expt";
        public const string real64_ln = "real64_ln";
        public const string real64_log = "real64_log";
        public const string real64_sin = "real64_sin";
        public const string real64_tan = "real64_tan";
        public const string real64_to_any32 = "real64_to_any32";
        public const string real64_to_any64 = "real64_to_any64";
        public const string real64_to_string = "real64_to_string";
        public const string real64_to_wstring = "real64_to_wstring";
        public const string string_to_any32 = "string_to_any32";
        public const string string_to_any64 = "string_to_any64";
        public const string string_to_real32 = "string_to_real32";
        public const string string_to_real64 = "string_to_real64";
        public const string string_to_wstring = "string_to_wstring";
        public const string uint32_div = "uint32_div";
        public const string uint64_div = "uint64_div";
        public const string wstring_to_any32 = "wstring_to_any32";
        public const string wstring_to_any64 = "wstring_to_any64";
        public const string wstring_to_real32 = "wstring_to_real32";
        public const string wstring_to_real64 = "wstring_to_real64";
        public const string wstring_to_string = "wstring_to_string";
    }
}
