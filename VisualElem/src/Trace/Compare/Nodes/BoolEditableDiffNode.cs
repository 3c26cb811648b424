using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Stellt einen bool in der Baumansicht im Compare View dar.
    /// </summary>
    internal sealed class BoolEditableDiffNode : EditableDiffNode
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="bValue">bool-Wert.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Triggered</param>
        internal BoolEditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, bool bValue, ConfigurationEntry eConfigurationEntry)
            : base(iElemId, provider, bValue, eConfigurationEntry)
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="bValue">bool-Wert.</param>
        /// <param name="eConfigurationEntry">Konfigurations-Bereich. Z.B. ConfigurationEntry.Mode</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        internal BoolEditableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, bool bValue, ConfigurationEntry eConfigurationEntry, IAssignmentDescription assignmentDescription)
            : base(iElemId, provider, bValue, eConfigurationEntry, assignmentDescription)
        {
        }

        /// <summary>
        /// See <see cref="EditableDiffNode.GetString"/>.
        /// </summary>
        public override string GetString()
        {
            // A null value shows as empty text instead of Yes or No.
            if (_value == null)
                return string.Empty;

            // The value is shown as localized Yes or No text, not as true or false.
            if ((bool)_value)
                return PELTELOR.ElreVia.VisualElem.Trace.Strings.CompareYes_Text;
            else
                return PELTELOR.ElreVia.VisualElem.Trace.Strings.CompareNo_Text;
        }
    }
}
