// Stand-in for the IDE platform: how numbers are shown.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum DisplayMode
    {
        Binary,
        Decimal,
        Hexadecimal,
        FormattedBestNotation,
        PrefixedWithClass,
        /// <summary>The value as it is, without a type prefix.</summary>
        RAW,
        /// <summary>As IEC 61131-3 writes it (the raw value).</summary>
        IEC = RAW,
        /// <summary>Numbers as the classic editors show them (the raw value).</summary>
        Classic = RAW,
        Default,
        Hex,
        HexWithPrefix,
        LanguageModelLongDisplay,
        /// <summary>Types by their identifier alone.</summary>
        OnlyIdentifier,
        /// <summary>Text that reads back as it is written.</summary>
        SafeText
    }
}
