namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	using System;
	using System.Collections;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;


public class BoolStatePair
{


public ControlBlock ReadState;
public ControlBlock WriteState;
 
/// <summary>
/// Constructor.
/// </summary>
public BoolStatePair(IGlobalContext GlobalContext)
{
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	Activate(false, false, GlobalContext);
}
    
/// <summary>
/// Explicit initialization method to create new instances of multiply used data types.
/// Should not be called by the user!
/// </summary>
public virtual void __init(IGlobalContext GlobalContext)
{
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	ReadState = new ControlBlock(GlobalContext);
	WriteState = new ControlBlock(GlobalContext);
	
}
//IEC.Visu.VisuElemBrowser.__visu_internals_00000004_new
public virtual object __getDeepCopy(IGlobalContext GlobalContext)
{
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	BoolStatePair retVal = new BoolStatePair(GlobalContext); retVal.__MOVE(this, GlobalContext); return retVal;
}

/// <summary>
/// Explicit Move method to copy the values of one instance of multiply used data types element wise into an other instance.
/// Should not be called by the user!
/// </summary>
public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
{
	BoolStatePair other = (BoolStatePair)obj;
	// Both control blocks are deep-copied, so the new pair does not share any flag storage with
	// the source.
	this.ReadState = (ControlBlock)other.ReadState.__getDeepCopy(GlobalContext);
	this.WriteState = (ControlBlock)other.WriteState.__getDeepCopy(GlobalContext);

}
//IEC.Visu.VisuElemBrowser.__visu_internals_00000004_move

#region enhancement
public virtual bool Activate(
			// Activation der Visualisierung loest den Aufruf des Initialize-Methode aus.
			bool activation,
			// Deaktivation der Visualisierung beendet jegliche Aktivitaet der Visu.
			bool deactivation, IGlobalContext GlobalContext)
	
	{	
		__init(GlobalContext);	
		bool retVal = false;
		
		return retVal;
	}
#endregion
}
}
