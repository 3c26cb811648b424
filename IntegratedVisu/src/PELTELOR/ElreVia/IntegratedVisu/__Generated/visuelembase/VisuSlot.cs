/*
 * Wraps one visualisation reference as an IResultProvider, so the command table can forward
 * requests to it. ComputeResult passes DwParam1 and DwParam2 to the visualisation's
 * ComputeLongResult and keeps the low 32 bits of the answer; an empty slot answers with Padding
 * instead.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using visuinterfaces = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using Visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class VisuSlot : IResultProvider
{
public visuinterfaces.IVisuLongValue Visualisation;
public VisuSlot(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	// Execute only runs __init, so a new slot starts with no visualisation.
	this.Execute(false, false, GlobalContext/* THIS*/);

}

public virtual void __init(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	this.Visualisation = null;
}



public virtual object __getDeepCopy(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	VisuSlot copy = new VisuSlot(GlobalContext);
	copy.__MOVE(this, GlobalContext);
	return copy;
}


/// <summary>
/// Assigns the reference, so the source and the copy point at the same visualisation object.
/// </summary>
public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
{
	VisuSlot cast = (VisuSlot)obj;
	this.Visualisation = cast.Visualisation;
}



public virtual bool Execute(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
{
	this.__init(GlobalContext);  //CONVERTER: implizite Konstruktor()


	bool result = false;
	return result;
}



public virtual visuinterfaces.IVisuLongValue GetVisualisation(IGlobalContext GlobalContext)
{
	visuinterfaces.IVisuLongValue result = null;
	visuinterfaces.IVisuLongValue current = null;


	current = this.Visualisation;
	result = current;

	return result;
}



/// <summary>
/// Replaces the reference, null included, and always returns false.
/// </summary>
public virtual bool SetVisualisation(visuinterfaces.IVisuLongValue visualisation, IGlobalContext GlobalContext)
{
	bool result = false;

	this.Visualisation = visualisation;
	return result;
}



public virtual void Cleanup(IGlobalContext GlobalContext)
{
}



public virtual long ComputeResult(CommandParameters parameters, IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	parameters = (CommandParameters)parameters.__getDeepCopy(GlobalContext); // Input

	long result = 0;

	if ( (this.Visualisation == __GLOBALS.Visuelembase.Constants2.NullObject) )  // if there is no target, dispatcher shoud not forward this command
	{
		// The mask keeps the low 32 bits as a non-negative long; for example, a value of -1
		// becomes 4294967295.
		result = __GLOBALS.Visuelembase.VisuConstants2.Padding & 0xFFFFFFFFL;
		return result;
	}; // end_if
	result = this.Visualisation.ComputeLongResult(parameters.DwParam1, parameters.DwParam2, GlobalContext/* THIS*/) & 0xFFFFFFFFL;
	return result;
}



}
}
