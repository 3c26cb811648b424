using PELTELOR.ElreVia.Composer;

namespace PELTELOR.ElreVia.ApplicationComposerHelper
{
    /// <summary>A message of the analysis of a module declaration.</summary>
    public class CMsg
    {
        public CMsg(ELogSeverity severity, string stText, LPos pos)
        {
            Severity = severity;
            Text = stText;
            Pos = pos;
        }

        public ELogSeverity Severity { get; }

        public string Text { get; }

        public LPos Pos { get; }
    }
}
