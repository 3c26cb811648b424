// Stand-in for the IDE platform: the languages of the user interface, by their culture names ("de-DE"; neutral "de").
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELTELOR.ElreVia.Utilities
{
    public static class LocalizationLanguages
    {
        /// <summary>Culture names compared without regard to case.</summary>
        public static IEqualityComparer<string> LanguageComparer => StringComparer.OrdinalIgnoreCase;

        public static string SpecificLanguage => CultureInfo.CurrentUICulture.Name;

        public static string NeutralLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
    }
}
