using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// The editor that shows a conversion type's control: changes made in the control run through it,
    /// so they can be undone.
    /// </summary>
    public interface IConversionTypeControlHost
    {
        void ExecuteUndoAction(IUndoableAction action);
    }
}
