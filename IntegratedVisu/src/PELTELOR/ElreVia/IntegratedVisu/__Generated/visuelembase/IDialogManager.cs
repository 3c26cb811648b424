using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// interface of visu dialog manager (visualization content), provides services for contacts and visualizations

public interface IDialogManager
{
	void
	OpenDialog(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, bool modal, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>
	/// modal is passed again when closing rather than being carried over from OpenDialog in this
	/// contract. accepted is added only here.
	/// </summary>
	void
	CloseDialog(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, bool accepted, bool modal,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	/// <summary>VisuController hands the dialog initializer to it (FbDialogManager's form).</summary>
	void
	RegisterDialogNotifier(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogArrayNotifier notifier, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
