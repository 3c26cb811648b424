using System.Drawing;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The colours that a target display offers.</summary>
    public interface IVisualTargetColors
    {
        IVisualTargetColor[] TargetColors { get; }

        Color[] Colors { get; }
    }
}
