namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    // The types that the painter interfaces of visuinterfaces.cs (IElementPainter.FormatTextWithSource's source,
    // IAdvancedElementPainter.DrawFrame's settings, IElementGroup.MoveElement's bounds) take and that stand nowhere.
    // No line implements or calls those members, reads a member of these types or gives them readable names: they
    // stand under the names that the interfaces give them, with no members.

    /// <summary>The text source that IElementPainter.FormatTextWithSource takes beside FormatText's arguments.</summary>
    public class Ekn
    {
    }

    /// <summary>The frame settings that IAdvancedElementPainter.DrawFrame takes.</summary>
    public class Ds
    {
    }

    /// <summary>The bounds that IElementGroup.MoveElement takes with an element's rectangle and position.</summary>
    public class ScaledRect
    {
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The base of TouchHandlingElement (its other version TouchHandler names VisuElementBase there, which stands nowhere
    /// either). No line gives its members: TouchHandlingElement reads, calls and overrides none, so it stands with none.
    /// </summary>
    public class ElementBase5
    {
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The interface that TextVariableElement implements beside IVariableResetter and IGenericSetterProvider. It stands
    /// nowhere, and no line calls a member through it or casts to it: it stands with none, as a marker.
    /// </summary>
    public interface IVisuFbAnalyzeTextVarsConverted
    {
    }
}
