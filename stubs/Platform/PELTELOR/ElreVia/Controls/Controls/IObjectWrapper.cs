// Stand-in for the IDE platform: the choices of a property and the one chosen.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IObjectWrapper
    {
        /// <summary>The choices, as shown.</summary>
        object[] Objects { get; }

        /// <summary>The index of the chosen one (set by index or by the choice itself).</summary>
        object StandardObject { get; set; }
    }
}
