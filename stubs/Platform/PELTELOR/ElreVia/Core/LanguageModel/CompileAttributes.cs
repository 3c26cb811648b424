// Stand-in for the IDE platform: the names of compiler attributes ({attribute '...'}).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class CompileAttributes
    {
        public const string ATTRIBUTE_HIDE = "hide";
        public const string ATTRIBUTE_GLOBAL_INIT_SLOT = "global_init_slot";
        public const string ATTRIBUTE_SIGNATURE_FLAG = "signatureflag";
        public const string ATTRIBUTE_QUALIFIED_ONLY = "qualified_only";

        /// <summary>A library's language-model attribute: its declarations are reached through its namespace only.</summary>
        public const string ATTRIBUTE_QUALIFIED_ACCESS_ONLY = "qualified-access-only";
        public const string ATTRIBUTE_PROPERTY = "property";

        /// <summary>A method that reads instances which are made on their first use.</summary>
        public const string ATTRIBUTE_USESINSTANCELAZIES = "usesinstancelazies";

        /// <summary>The global variable list of a library's parameters.</summary>
        public const string ATTRIBUTE_PARAMETERLIST = "parameterlist";

        public const string ATTRIBUTE_GET = "get";

        public const string ATTRIBUTE_SET = "set";

        /// <summary>The object that a declaration's messages name (a property's own object).</summary>
        public const string ATTRIBUTE_MESSAGE_GUID = "messageguid";
        public const string ATTRIBUTE_TRANSITION = "transition";
        public const string ATTRIBUTE_CPPCOMPATIBLE = "cppcompatible";
        public const string ATTRIBUTE_CPPEXTERNAL = "cppexternal";
        public const string ATTRIBUTE_LINK_ALWAYS = "linkalways";

        /// <summary>The name under which a declaration's comment is kept.</summary>
        public const string ATTRIBUTE_COMMENT = "comment";
    }
}
