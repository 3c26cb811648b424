using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Interface zum extrahieren der Visualisierungseinstellungen
    /// </summary>
    [ReleasedInterface]
    public interface IWebVisualizationViewSettings2 : IWebVisualizationViewSettings
    {
        /// <summary>
        /// Gets or sets override for the AutoStart option, i.e. forcing the ClientView to be shown as child window of ElreVia instead of showing popup window
        /// </summary>
        bool ForceWebVisuClient { get; set; }
    }
} // namespace PELTELOR.ElreVia.VisualObject
