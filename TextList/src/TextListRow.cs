/*
 * Holds one text-list row: an ID, the default text and the texts for each language, each
 * serialized under its given name and starting empty. LanguageTexts is handed out as the live list
 * and can be replaced whole; its positions follow the language order of the owning list.
 */
using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextList
{
    [TypeGuid("{53DA1BE7-AD25-47c3-B0E8-E26286DAD2E0}")]
    [StorageVersion("3.3.0.0")]
    public class TextListRow : GenericObject2, ITextListRow
    {
        [DefaultSerialization("ID")]
        [StorageVersion("3.3.0.0")]
        private string _id = string.Empty;

        [DefaultSerialization("Default")]
        [StorageVersion("3.3.0.0")]
        private string _default = string.Empty;

        [DefaultSerialization("LanguageTexts")]
        [StorageVersion("3.3.0.0")]
        private ArrayList _languageTexts = new ArrayList();

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Default
        {
            get { return _default; }
            set { _default = value; }
        }

        public ArrayList LanguageTexts
        {
            get { return _languageTexts; }
            set { _languageTexts = value; }
        }
    }
}
