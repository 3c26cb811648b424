using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.DataPool;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.LanguageSpecificFonts
{
	/// <summary>
	/// This <see cref="ISingleLanguageFont">SingleLanguageFont</see> stores a font+size for a specific language.
	/// </summary>
  [TypeGuid("{3CE8BC11-BA9F-4BE6-831B-D41EFA3289A1}")]
  [StorageVersion("3.5.5.0")]
  public class SingleLanguageFont : GenericObject2, ISingleLanguageFont
	{
		#region StorageFields
    /// <summary>
    /// Fields are stored under their property names through nameof, so renaming a property changes
    /// the stored name.
    /// </summary>
    [StorageVersion("3.5.5.0")]
    [DefaultSerialization(nameof(Language))]
    [DefaultDuplication(DuplicationMethod.Shallow)]
    private String _Language;

    [StorageVersion("3.5.5.0")]
    [DefaultSerialization(nameof(Fontname))]
    [DefaultDuplication(DuplicationMethod.Shallow)]
    private String _Fontname;

    [StorageVersion("3.5.5.0")]
    [DefaultSerialization(nameof(SizeFactor))]
    [DefaultDuplication(DuplicationMethod.Shallow)]
    private float _SizeFactor = 1f;
    #endregion

    public SingleLanguageFont()
    {}

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="Language">TheLanguage</param>
    /// <param name="Fontname">The fontName</param>
    /// <param name="SizeFactor">The sizePercentage</param>
    public SingleLanguageFont( String Language, String Fontname, float SizeFactor)
    {
      _Language = Language;
      _Fontname = Fontname;
      _SizeFactor = SizeFactor;
    }

    /// <summary>
    /// The Language for this config
    /// </summary>
    public string Language
    {
      get { return this._Language; }
      // Changing this after the setting is added to a LanguageFontsConfiguration does not change
      // its dictionary key.
      set { this._Language = value; }
    }

    /// <summary>
    /// The chosen Font for this config
    /// </summary>
    public string Fontname
    {
      get { return this._Fontname; }
      set { this._Fontname = value; }
    }

    /// <summary>
    /// The sizePercentage, which should be set depending on the font
    /// </summary>
    public float SizeFactor
    {
      get { return this._SizeFactor; }
      set { this._SizeFactor = value; }
    }
  }
}
