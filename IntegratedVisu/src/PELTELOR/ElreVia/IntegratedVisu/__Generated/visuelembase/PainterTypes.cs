namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    // The types that the painter interfaces of visuinterfaces.cs (IElementPainter.FormatTextWithSource's source,
    // IAdvancedElementPainter.DrawFrame's settings, IElementGroup.MoveElement's bounds) take.
    // Nothing implements or calls those members: they stand under the names that the
    // interfaces give them, Ekn and ScaledRect with no members (none is read), FrameColorSet with the three colours that the
    // lists read and write.

    /// <summary>The text source that IElementPainter.FormatTextWithSource takes beside FormatText's arguments.</summary>
    public class Ekn
    {
    }

    /// <summary>
    /// The frame colours that IAdvancedElementPainter.DrawFrame takes (the meters' arc painter, visuelemmeter/arc.cs, takes it
    /// in the same place of the same form): the list and the combo box (Ngi, Mcg) set tw from the style's
    /// Element-Control-Color, lh from its -Bright form and afj from lh, and deep-copy it; the alarm table reads tw. The
    /// three colours are created at 0 and copied.
    /// </summary>
    public class FrameColorSet
    {
        public long tw;
        public long lh;
        public long afj;

        public FrameColorSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.tw = 0L;
            this.lh = 0L;
            this.afj = 0L;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            FrameColorSet copy = new FrameColorSet(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            FrameColorSet source = (FrameColorSet)obj;
            this.tw = source.tw;
            this.lh = source.lh;
            this.afj = source.afj;
        }
    }

    /// <summary>The bounds that IElementGroup.MoveElement takes with an element's rectangle and position.</summary>
    public class ScaledRect
    {
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The base of TouchHandlingElement. It has no members: TouchHandlingElement reads, calls and overrides none.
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
