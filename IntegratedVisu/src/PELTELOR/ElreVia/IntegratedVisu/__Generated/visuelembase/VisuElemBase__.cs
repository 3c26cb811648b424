/*
 * Defines the core element contracts with no method bodies. IVisualElement is the base element
 * API, and IPrioritized, IElementContainer and ILayoutCollection extend it in layers, each adding
 * queries to the previous one. The remaining interfaces are small single-purpose capabilities
 * (visibility, alpha, offset, seeking, validation, busy or ready state) that an implementation can
 * combine. IElementView and IElementHost refer to each other: a host hands out a view through
 * GetView, and a view's Initialize receives a host. Every method takes IGlobalContext as its final
 * parameter.
 */
using System;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
public interface IVisualElement {
	void Accept(IElementVisitor visitor, IGlobalContext GlobalContext);
	void SetPriority(short id, IGlobalContext GlobalContext);
	void SetOwner(IObserver observer, IGlobalContext GlobalContext);
	/// <summary>
	/// GetChild returns the same IElementView type that IElementHost.GetView returns.
	/// </summary>
	IElementView GetChild(IGlobalContext GlobalContext);
	long GetTimestamp(IGlobalContext GlobalContext);
	/// <summary>
	/// TryGetValue and TryRead share one shape, a short id plus a LongWrapper with a bool result,
	/// so neither returns a long directly.
	/// </summary>
	bool TryGetValue(short id, LongWrapper value, IGlobalContext GlobalContext);
	bool CheckFlag(int flag, IGlobalContext GlobalContext);
	bool CheckState(int state, IGlobalContext GlobalContext);
	void Initialize(IVisualisationIEC visualisation, HandlerState handlerState, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, short width, short height, short kind, IGlobalContext GlobalContext);
	bool TryRead(short id, LongWrapper value, IGlobalContext GlobalContext);
	bool HandleKey(short id, VisuEvent visuEvent, IGlobalContext GlobalContext);
	void SetCallback(IItemsSink sink, IGlobalContext GlobalContext);
	void SetMode(short id, IGlobalContext GlobalContext);
	int GetMode(IGlobalContext GlobalContext);
	void SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, DualElement element, IGlobalContext GlobalContext);
	bool Update(IGlobalContext GlobalContext);
	/// <summary>
	/// TryEnter reports its outcome as a bool while Leave returns nothing, and both take the same
	/// owner and batch types.
	/// </summary>
	bool TryEnter(IVisualElementIEC owner, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, IGlobalContext GlobalContext);
	void Leave(IVisualElementIEC owner, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, IGlobalContext GlobalContext);
	bool TryHandle(short id, VisuEvent visuEvent, bool handled, IGlobalContext GlobalContext);
	int GetCount(IGlobalContext GlobalContext);
}
public interface IElementVisitor {
	void Visit(IGlobalContext GlobalContext);
}
public interface IElementView {
	bool TryMove(int offset, IGlobalContext GlobalContext);
	bool TryResize(int size, IGlobalContext GlobalContext);
	void Initialize(IElementHost host, IGlobalContext GlobalContext);
	bool HandleInput(VisuEvent visuEvent, IGlobalContext GlobalContext);
	void Paint(long value, IGlobalContext GlobalContext);
	void SetRange(int MinValue, int MaxValue, IGlobalContext GlobalContext);
	void SetLimits(int MinValue, int MaxValue, IGlobalContext GlobalContext);
	void SetClientData(ClientData2 clientData, IGlobalContext GlobalContext);
	int GetWidth(IGlobalContext GlobalContext);
	int GetHeight(IGlobalContext GlobalContext);
}
public interface IElementHost {
	IElementView GetView(IGlobalContext GlobalContext);
	void SetPosition(short x, short y, IGlobalContext GlobalContext);
}
public interface IItemsSink {
	/// <summary>
	/// The number of items is passed as a separate short instead of being taken from the array.
	/// </summary>
	void SetItems(IScalarAccessor[] items, short count, IGlobalContext GlobalContext);
}
public interface IItemsAcceptor {
	/// <summary>
	/// ApplyTo receives the same IItemsSink type that IVisualElement.SetCallback accepts.
	/// </summary>
	void ApplyTo(IItemsSink sink, IGlobalContext GlobalContext);
}
public interface IFlagSource {
	bool TryGetFlag(BoolWrapper flag, IGlobalContext GlobalContext);
}
public interface IActivatable {
	bool IsActive(IGlobalContext GlobalContext);
}
public interface IStateQuery {
	bool IsBusy(IGlobalContext GlobalContext);
	bool IsReady(IGlobalContext GlobalContext);
	bool IsClosed(IGlobalContext GlobalContext);
}
public interface ISeekable {
	bool SetTime(long value, IGlobalContext GlobalContext);
}
public interface IPrioritized : IVisualElement {
	short GetPriority(IGlobalContext GlobalContext);
}
/// <summary>
/// IPrioritized and IVisualElement are listed again although IElementContainer already brings them
/// in; C# merges repeated base interfaces, so an implementer supplies each member once.
/// </summary>
public interface ILayoutCollection : IElementContainer, IPrioritized, IVisualElement {
	/// <summary>
	/// Find and FindNext share a signature of a position and a direction flag and return a short,
	/// the same type as GetFirst and GetLast.
	/// </summary>
	short Find(int position, bool forward, IGlobalContext GlobalContext);
	short FindNext(int position, bool forward, IGlobalContext GlobalContext);
	short GetFirst(IGlobalContext GlobalContext);
	short GetLast(IGlobalContext GlobalContext);
}
public interface IElementContainer : IPrioritized, IVisualElement {
	bool IsEmpty(IGlobalContext GlobalContext);
	bool Contains(short id, IGlobalContext GlobalContext);
}
public interface IValidatable {
	bool IsValid(IGlobalContext GlobalContext);
}
public interface ILayoutBounds {
	/// <summary>
	/// SetBounds takes left, top and a single size, while GetLayout returns a ShapePoint, so the
	/// getter does not return the setter's three values in the same form.
	/// </summary>
	void SetBounds(short left, short top, short size, IGlobalContext GlobalContext);
	ShapePoint GetLayout(IGlobalContext GlobalContext);
}
public interface IOffsetable {
	void SetOffset(long value, IGlobalContext GlobalContext);
}
public interface IVisibility {
	bool IsVisible(IGlobalContext GlobalContext);
}
public interface IFrameProvider {
	PELTELOR.ElreVia.VisuGenerated.IFrameElement GetFrame(IGlobalContext GlobalContext);
}
public interface IAlphaSettable {
	void SetAlpha(long value, IGlobalContext GlobalContext);
}
}
