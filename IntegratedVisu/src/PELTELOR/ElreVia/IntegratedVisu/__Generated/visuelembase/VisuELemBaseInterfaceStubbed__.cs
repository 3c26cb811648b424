/*
 * Declares the contracts for mouse handling, per-element info queries and text lookup, with no
 * method bodies, and every method takes IGlobalContext as its last argument. The text interfaces
 * form a chain: ITextUsage extends ITextListProvider, ITextLookup adds Resolve on top of both, and
 * ITextResolver adds Compare and Lookup. As a result, any ITextResolver also offers Resolve and
 * GetUsedLINTTextids.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
public interface IMouseHandler {
	bool TryHandleEvent(VisuEvent visuEvent, ClientData2 clientData, IGlobalContext GlobalContext);
}
public interface IElementInfoProvider2 {
	long GetElementInfo(ClientData2 clientData, IVisualElementIEC element, int info, IGlobalContext GlobalContext);
}
/// <summary>
/// Entries returned by Resolve and Lookup are also IElementNode instances, so they can be passed
/// wherever an element node is expected.
/// </summary>
public interface ITextEntry : IElementNode {
	short GetStatus(IGlobalContext GlobalContext);
	long GetTextId(short index, IGlobalContext GlobalContext);
}
public interface ITextResolver : ITextLookup, ITextUsage, ITextListProvider {
	short Compare(__IecString textList, __IecString textId, IGlobalContext GlobalContext);
	ITextEntry Lookup(__IecString textList, __IecString textId, IGlobalContext GlobalContext);
}
public interface ITextLookup : ITextUsage, ITextListProvider {
	ITextEntry Resolve(__IecString textList, IGlobalContext GlobalContext);
}
public interface ITextUsage : ITextListProvider {
	long[] GetUsedLINTTextids(__IecString textList, IGlobalContext GlobalContext);
}
}
