using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProjectLocalization
{
    /// <summary>An object whose texts the project localization translates.</summary>
    public interface ISupportLocalization
    {
        IList<ILocalizableText> GetLocalizableTexts(LocalizationEventArgs args);
    }
}
