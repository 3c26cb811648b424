/*
 * A persistent web visualisation object with no state of its own beyond its base class.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{0FDBF158-1AE0-47d9-9269-CD84BE308E9D}")]
    [StorageVersion("3.3.0.0")]
    public class WebVisualizationObject : GenericObject2, IWebVisualizationObject
    {
    }
}
