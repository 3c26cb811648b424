namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An action that an input event runs.</summary>
    public interface IInputAction
    {
        /// <summary>The action's ST code in the inputs block's method of its event.</summary>
        string GenerateSTCode(IInputActionCodeGenerationData data);
    }
}
