using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;
using System.Linq;

namespace PELTELOR.ElreVia.VisualObject.LanguageSpecificFonts
{
  /// <summary>
  /// This generic object stores the <see cref="ILanguageFontsConfiguration">LanguageFontsConfiguration</see>.
  /// <para>
  /// Key: Language /
  /// Value: a <see cref="SingleLanguageFont"/>, which specifies the Fontname and SizeFactor.
  ///       
  /// </para>
  /// </summary>
  [TypeGuid("{53E05A3B-2498-44D0-AFDC-EAA7F08E78A1}")]
  [StorageVersion("3.5.5.0")]
  public class LanguageFontsConfiguration : GenericObject2, ILanguageFontsConfiguration
  {
    #region StorageFields
    /// <summary>
    /// One entry per language, keyed by language name. The key is set when the entry is added and
    /// does not follow later changes to SingleLanguageFont.Language.
    /// </summary>
    [StorageVersion("3.5.5.0")]
    [DefaultSerialization(nameof(Configuration))]
    [DefaultDuplication(DuplicationMethod.Deep)]
    private Dictionary<string, ISingleLanguageFont> _Configuration = new Dictionary<string, ISingleLanguageFont>();

    #endregion

    #region Properties
    /// <summary>
    /// All configured language font settings
    /// </summary>
    public IEnumerable<ISingleLanguageFont> Configuration
    {
      get { return _Configuration.Values; }
    }

    #endregion

    #region PublicMethods
    /// <summary>
    /// Add the language to the configuration, with default chosenFont and SizeFactor
    /// </summary>
    /// <param name="stLanguage"></param>
    public void AddLanguage(string stLanguage)
    {
      // The new setting is discarded if the language already exists.
      ISingleLanguageFont LanguageFontSetting = (ISingleLanguageFont)ComponentManager.Singleton.CreateInstance(Guids.SingleLanguageFont);
      LanguageFontSetting.Language = stLanguage;
      if (_Configuration == null)
        _Configuration = new Dictionary<string, ISingleLanguageFont>();
      // Duplicates are ignored, and the first setting added for a language is kept.
      if (!_Configuration.ContainsKey(stLanguage))
        _Configuration.Add(stLanguage, LanguageFontSetting);
    }
    /// <summary>
    /// Adds a new <see cref="ISingleLanguageFont">SingleLanguageFont</see> to the <see cref="ILanguageFontsConfiguration">LanguageFontsConfiguration</see>.
    /// </summary>
    /// <param name="LanguageFontSetting">The <see cref="ISingleLanguageFont">SingleLanguageFont</see> to add.</param>
    public void AddLanguage(ISingleLanguageFont LanguageFontSetting)
    {
      if (_Configuration == null)
        _Configuration = new Dictionary<string, ISingleLanguageFont>();
      if (!_Configuration.ContainsKey(LanguageFontSetting.Language))
        _Configuration.Add(LanguageFontSetting.Language, LanguageFontSetting);
    }
    /// <summary>
    /// Checks whether the language is configured
    /// </summary>
    public bool ContainsLanguage(string stLanguage)
    {
      return (_Configuration != null) && _Configuration.ContainsKey(stLanguage);
    }

    /// <summary>
    /// Returns the setting for the language, or null if it is not configured
    /// </summary>
    public ISingleLanguageFont GetLanguageSetting(string stLanguage)
    {
      if (_Configuration.ContainsKey(stLanguage))
        return _Configuration[stLanguage];
      else
        return null;
    }
    /// <summary>
    /// Removes the language from the configuration
    /// </summary>
    public void DeleteLanguage(string stLanguage)
    {
      if (_Configuration.ContainsKey(stLanguage))
        _Configuration.Remove(stLanguage);
    }
    /// <summary>
    /// Removes all languages from the configuration
    /// </summary>
    public void ClearConfiguration()
    {
      _Configuration = new Dictionary<string, ISingleLanguageFont>();
    }

    /// <summary>
    /// Throws for any other type instead of ordering it.
    /// </summary>
    public override int CompareTo(object obj)
    {
      if (!(obj is LanguageFontsConfiguration))
        throw new System.InvalidOperationException("CompareTo: not a LanguageFontsConfiguration");
      else
        return CompareTo((LanguageFontsConfiguration)obj);
    }

    /// <summary>
    /// A null configuration sorts after a non-null one, and a larger configuration sorts first. 0
    /// is returned only when every language here is also in other with an equal font name and size
    /// factor.
    /// </summary>
    public int CompareTo(LanguageFontsConfiguration other)
    {
      if (_Configuration == null && other.Configuration != null)
        return 1;

      if (_Configuration != null && other.Configuration == null)
        return -1;

      if (_Configuration.Count < other.Configuration.Count())
        return 1;

      if (_Configuration.Count > other.Configuration.Count())
        return -1;

      foreach (ISingleLanguageFont single in _Configuration.Values)
      {
        string stLanguage = single.Language;
        if (other._Configuration.ContainsKey(stLanguage))
        {
          ISingleLanguageFont othSingle = other._Configuration[stLanguage];
          int t = single.Language.CompareTo(othSingle.Language);
          if (t != 0)
            return t;

          // A null font name sorts after a set one.
          if (single.Fontname == null && othSingle.Fontname != null)
            return 1;

          if (single.Fontname != null && othSingle.Fontname == null)
            return -1;

          if (single.Fontname != null && othSingle.Fontname != null)
            if ((t = single.Fontname.CompareTo(othSingle.Fontname)) != 0)
              return t;

          if ((t = single.SizeFactor.CompareTo(othSingle.SizeFactor)) != 0)
            return t;
        }
        else
          return 1;
      }
      return 0;
    }
    #endregion

  }
}
