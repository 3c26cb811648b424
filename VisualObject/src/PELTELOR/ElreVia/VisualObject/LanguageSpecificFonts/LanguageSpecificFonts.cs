using System.Collections.Generic;
using System.Drawing;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.LanguageSpecificFonts
{
    /// <summary>
    /// Contains the data of a single <see cref="System.Drawing.Font"/> definition.
    /// </summary>
    [TypeGuid("{4B6F4F48-6C5A-4BF1-817B-F9609B590417}"), StorageVersion("3.5.7.0")]
    public class SingleFontInfo : GenericObject2, ISingleFontInfo
    {
        [StorageVersion("3.5.7.0"), DefaultSerialization("Fontname"), DefaultDuplication(DuplicationMethod.REF)]
        private string _Fontname = null;
        
        /// <summary>
        /// Neither the default 0 nor a negative size is rejected, because the setter stores any
        /// value.
        /// </summary>
        [StorageVersion("3.5.7.0"), DefaultSerialization("Fontsize"), DefaultDuplication(DuplicationMethod.REF)]
        private int _iFontsize = 0;

        /// <summary>
        /// With no initializer, the style starts as FontStyle.Regular, the zero value of the enum.
        /// </summary>
        [StorageVersion("3.5.7.0"), DefaultSerialization("FontStyle"), DefaultDuplication(DuplicationMethod.REF)]
        private FontStyle _iFontStyle;

        [StorageVersion("3.5.7.0"), DefaultSerialization("FontRange"), DefaultDuplication(DuplicationMethod.REF)]
        private string _Fontrange;

        /// <summary>
        /// Ctor SingleFontInfo
        /// </summary>
        public SingleFontInfo() 
        {
            
        }

        /// <summary>
        /// FontName
        /// </summary>
        public string Fontname
        {
            get { return this._Fontname; }
            set { this._Fontname = value; }
        }

        /// <summary>
        /// Fontsize
        /// </summary>
        public int Fontsize
        {
            get { return this._iFontsize; }
            set { this._iFontsize = value; }
        }

        /// <summary>
        /// Fontstyle
        /// </summary>
        public FontStyle Style
        {
            get { return this._iFontStyle; }
            set { this._iFontStyle = value; }
        }

        /// <summary>
        /// Supported character ranges of this font.
        /// </summary>
        public string FontRange
        {
            get { return this._Fontrange; }
            set { this._Fontrange = value; }    
        }
    }


    /// <summary>
    /// Download settings of a font.
    /// </summary>
    [StorageVersion("3.5.7.0"), TypeGuid("{FC8B73D5-D39C-4626-A6F4-92AFBE1CC16C}")]
    public class FontDownloadInfo : GenericObject2, IFontDownloadInfo
    {
        [StorageVersion("3.5.7.0"), DefaultSerialization("Fontname"), DefaultDuplication(DuplicationMethod.REF)]
        private string _Fontname = null;

        /// <summary>
        /// The storage key keeps the spelling DownloadActiv, which matches the property name rather
        /// than the field.
        /// </summary>
        [StorageVersion("3.5.7.0"), DefaultSerialization("DownloadActiv"), DefaultDuplication(DuplicationMethod.REF)]
        private bool _bDownloadActive = false;

        [StorageVersion("3.5.7.0"), DefaultSerialization("BehaviourDefined"), DefaultDuplication(DuplicationMethod.REF)]
        private bool _bDownloadBehaviourDefined = false;

        /// <summary>
        /// Ctor FontDownloadInfo
        /// </summary>
        public FontDownloadInfo() 
        {
        }

        /// <summary>
        /// Ctor FontDownloadInfo
        /// </summary>
        /// <param name="stFontname">Font Name</param>
        /// <param name="bDownloadActive">Download Active</param>
        /// <param name="bDownloadBehaviourDefined">if Download behavior defined</param>
        public FontDownloadInfo(string stFontname, bool bDownloadActive, bool bDownloadBehaviourDefined)
        {
            // Values are stored without checks, so a null font name is accepted.
            this._Fontname = stFontname;
            this._bDownloadActive = bDownloadActive;
            this._bDownloadBehaviourDefined = bDownloadBehaviourDefined;
        }

        /// <summary>
        /// Fontname
        /// </summary>
        public string Fontname
        {
            get { return this._Fontname; }
            set { this._Fontname = value; }
        }

        /// <summary>
        /// true if download for font is activated
        /// </summary>
        public bool DownloadActiv
        {
            get { return this._bDownloadActive; }
            set { this._bDownloadActive = value; }
        }

        /// <summary>
        /// true if the download behaviour for the font is defined
        /// </summary>
        public bool BehaviourForDownloadDefined
        {
            get { return this._bDownloadBehaviourDefined; }
            set { this._bDownloadBehaviourDefined = value; }
        }
    }

    /// <summary>
    /// Container for a collection <code>FontDownloadInfo</code>.
    /// </summary>
    [StorageVersion("3.5.7.0"), TypeGuid("{852EFE54-CFCC-477C-985E-179EB4452B38}")]
    public class FontDownloadInfoSet : GenericObject2, IFontDownloadInfoSet
    {
        /// <summary>
        /// Starts empty, so lookups before any AddInfo return false.
        /// </summary>
        [StorageVersion("3.5.7.0"), DefaultSerialization("DownloadInfos"), DefaultDuplication(DuplicationMethod.REF)]
        private Dictionary<string, IFontDownloadInfo> _DownloadInfos = new Dictionary<string, IFontDownloadInfo>();

        /// <summary>
        /// Ctor FontDownloadInfoSet
        /// </summary>
        public FontDownloadInfoSet() 
        {
        }

        /// <summary>
        /// use this method to add used fonts; an existing key is kept
        /// </summary>
        /// <param name="stFontKey">language key linked to the font</param>
        /// <param name="info">the download info for the font</param>
        public void AddInfo(string stFontKey, IFontDownloadInfo info)
        {
            // The first info for a key wins, and a later one for the same key is dropped without
            // notice. A null key throws ArgumentNullException.
            if (!this._DownloadInfos.ContainsKey(stFontKey))
                this._DownloadInfos.Add(stFontKey, info);
        }

        /// <summary>
        /// use this method to add a dictionary of <code>IFontDownloadInfo</code>
        /// </summary>
        /// <param name="infoRange">the download infos to add</param>
        public void AddRange(Dictionary<string, IFontDownloadInfo> infoRange)
        {
            // Goes through AddInfo, so existing keys are kept. For example, with "de" stored,
            // adding "de" and "en" adds only "en". A null argument throws.
            foreach (KeyValuePair<string, IFontDownloadInfo> kvp in infoRange)
            {
                this.AddInfo(kvp.Key,kvp.Value);
            }

        }

        /// <summary>
        /// all stored font download infos
        /// </summary>
        public System.Collections.Generic.ICollection<IFontDownloadInfo> FontDownloadInfos
        {
            // This is a live view of the dictionary values, not a copy. Later additions show up,
            // order is not guaranteed, and adding through it throws NotSupportedException.
            get { return this._DownloadInfos.Values; }
        }

        /// <summary>
        /// Try to get a download info for a specified key
        /// </summary>
        /// <param name="stkey">the key of the font download info</param>
        /// <param name="value">the download info or null if no key is available</param>
        /// <returns>true if successful</returns>
        public bool TryGetValue(string stkey, out IFontDownloadInfo value)
        {
            // A missing key sets value to null and returns false. A null key throws
            // ArgumentNullException.
            return this._DownloadInfos.TryGetValue(stkey, out value);
        }

        
    }
}
