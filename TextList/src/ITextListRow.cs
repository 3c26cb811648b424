using System.Collections;

namespace PELTELOR.ElreVia.TextList
{
    /// <summary>A row of a text list: its ID, the default text and the texts of the languages.</summary>
    public interface ITextListRow
    {
        string ID { get; set; }

        string Default { get; set; }

        ArrayList LanguageTexts { get; set; }
    }
}
