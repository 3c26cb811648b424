/*
 * Declares the contracts for window-style controls with no method bodies. IWinControlBase holds
 * the setters and getters shared by all of them, IWinControl adds region and hit-test queries, and
 * IWinControlExtended adds a parent link on top of IWinControl. Most setters are named TrySet and
 * return a bool. SetFocusable returns nothing, while SetClientData and SetVisible return a bool
 * despite their plain names.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
public interface IWinControl : IWinControlBase {
	/// <summary>
	/// GetBounds returns a WinControlState, while GetRegion, GetClientRegion and GetContentRegion
	/// each return a VisuRectangle.
	/// </summary>
	WinControlState GetBounds(IGlobalContext GlobalContext);
	bool IsHovered(IGlobalContext GlobalContext);
	VisuRectangle GetRegion(IGlobalContext GlobalContext);
	bool ContainsPoint(short mode, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
	VisuRectangle GetClientRegion(IGlobalContext GlobalContext);
	VisuRectangle GetContentRegion(IGlobalContext GlobalContext);
}
public interface IWinControlBase {
	bool TryAttach(TextStyle style, IGlobalContext GlobalContext);
	bool Update(IGlobalContext GlobalContext);
	bool TrySetTabIndex(short tabIndex, IGlobalContext GlobalContext);
	bool TrySetStyle(FilledColorScheme scheme, IGlobalContext GlobalContext);
	short GetTabIndex(IGlobalContext GlobalContext);
	ButtonElement GetChildren(IGlobalContext GlobalContext);
	bool TrySetEnabled(short enabled, IGlobalContext GlobalContext);
	bool TryMoveTo(ValueWinControl target, IGlobalContext GlobalContext);
	bool TryFocus(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext);
	bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext);
	bool TrySetZOrder(short zOrder, IGlobalContext GlobalContext);
	short GetZOrder(IGlobalContext GlobalContext);
	bool Paint(long value, IGlobalContext GlobalContext);
	bool TrySetMargin(ElementLook look, IGlobalContext GlobalContext);
	char[] GetText(IGlobalContext GlobalContext);
	TextStyle GetStyle(IGlobalContext GlobalContext);
	/// <summary>
	/// Initialize takes position and size as long values, but the single setters differ: TrySetLeft
	/// and TrySetWidth take long, while TrySetTop and TrySetHeight take short. A top or height that
	/// fits Initialize may therefore not fit the later setter.
	/// </summary>
	bool Initialize(IVisualisationIEC visualisation, long x, long y, long width, long height, bool visible, bool enabled, IGlobalContext GlobalContext);
	short GetAlignment(IGlobalContext GlobalContext);
	bool IsDirty(IGlobalContext GlobalContext);
	bool TrySetBorder(bool border, IGlobalContext GlobalContext);
	bool TrySetWidth(long value, IGlobalContext GlobalContext);
	void SetFocusable(bool focusable, IGlobalContext GlobalContext);
	bool TrySetHeight(short height, IGlobalContext GlobalContext);
	bool SetVisible(bool visible, IGlobalContext GlobalContext);
	bool TrySetOpacity(short opacity, IGlobalContext GlobalContext);
	bool TrySetLeft(long value, IGlobalContext GlobalContext);
	bool TrySetLocked(bool locked, IGlobalContext GlobalContext);
	bool TrySetCursor(ChildSlots cursor, IGlobalContext GlobalContext);
	bool TrySetTop(short top, IGlobalContext GlobalContext);
}
/// <summary>
/// IWinControlBase is listed again although IWinControl already inherits it; C# merges the repeats,
/// so each member is implemented once.
/// </summary>
public interface IWinControlExtended : IWinControl, IWinControlBase {
	bool TrySetParentLink(short link, IGlobalContext GlobalContext);
}
}
