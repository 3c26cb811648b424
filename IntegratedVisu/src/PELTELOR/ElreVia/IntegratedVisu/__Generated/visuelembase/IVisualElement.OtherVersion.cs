/*
 * Declares the element contract that the visualisation drives. An element is set up through
 * Initialize with its visualisation, handler item, position, size and layer. It is then attached
 * to or detached from a group, selected and deselected, sent events, and asked for values, flags,
 * size, layout and child count. SetRevision, GetRevision and HasChanged pass revision numbers as
 * plain ints.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface IVisualElement
{
	void
	SetCleaner(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCleaner cleaner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	Select(short id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetOwner(global::OwnerElement owner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	global::ILayoutInfo
	GetLayoutInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	long
	ComputeSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Returns success as a bool and hands the value out through the LongWrapper; TryGetFlags
	/// follows the same pattern.
	/// </summary>
	bool
	TryGetValue(short id, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetRevision(int revision, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes the position as a VisuPoint and the width, height and layer as separate shorts.
	/// </summary>
	void
	Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuHandlerItem handlerItem,
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, short width, short height, short layer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	TryGetFlags(short id, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	HandleEvent(short id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	SetRenderQueue(global::IRenderQueue queue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	Deselect(short id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	int
	GetRevision(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes two different ClientData2 types, one from this namespace and one from the global
	/// namespace.
	/// </summary>
	void
	SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, global::ClientData2 data, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes a revision of the same int type that SetRevision accepts and GetRevision returns.
	/// </summary>
	bool
	HasChanged(int revision, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	Attach(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	void
	Detach(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementGroup group, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// Takes the same id and event as HandleEvent, plus a force flag.
	/// </summary>
	bool
	ProcessEvent(short id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent elementEvent, bool force,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	int
	GetChildCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
