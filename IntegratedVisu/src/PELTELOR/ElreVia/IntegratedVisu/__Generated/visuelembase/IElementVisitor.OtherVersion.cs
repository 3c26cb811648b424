/*
 * Declares a visitor that receives links to its surroundings: an owner of type Cbv, a container of
 * type Bun, and first, child, sibling, parent and second links. Every setter returns a bool and
 * takes the global context last. The contract sets no call order and does not say whether a
 * repeated call replaces an earlier link.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface IElementVisitor
{
	/// <summary>
	/// Each setter takes a link of a different interface type, so one visitor can hold one link of
	/// each kind.
	/// </summary>
	bool
	SetOwner(Cbv owner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetContainer(Bun container, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetFirstLink(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueUpdater link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetChildLink(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRefresher link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetSibling(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IMoveHandler link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetParentLink(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IEventSubscriber link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	bool
	SetSecondLink(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRangeChecker link, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
