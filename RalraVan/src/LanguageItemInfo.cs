/*
 * Plain holder of a settable language name and language type, with no logic.
 */
namespace RalraVan
{
    public class LanguageItemInfo
    {
        #region CTors

        public LanguageItemInfo()
        {
        }

        #endregion

        #region Public Properties

        public string LanguageName { get; set; }

        public string LanguageType { get; set; }

        #endregion
    }
}
