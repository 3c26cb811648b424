namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined {
	/// <summary>
	/// The converter's base of the function blocks, as the generated setters name it where they hand the
	/// element itself to a binding: AlarmVisualElement casts this to it before storing it in the bindings'
	/// IVisualElementIEC fields (VisualElement, OwningElement, Element). Nothing calls a member of it.
	/// </summary>
	public interface __IecBase : PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC
	{
	}
}
