/*
 * Holds a set of visual elements plus index arrays and counts for elements and groups, all
 * starting empty. The constructor runs FB_Init, which calls __init to null the arrays and zero the
 * counts. __getDeepCopy builds a fresh instance that way, then __MOVE copies each field over from
 * the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {

public class VisualElementBundle {

public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements;

public short[] elementIndices;

/// <summary>
/// No shown code ties elementCount to the length of elementIndices; each is assigned on its own.
/// </summary>
public short elementCount;

public short[] groupIndices;

public short groupCount;
public VisualElementBundle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	// The cast throws InvalidCastException for any other context type, and its result is never
	// used.
	__GlobalContext _ = ( __GlobalContext )GlobalContext;
	FB_Init(false, false, GlobalContext);
}

//the methods __init, __getDeepCopy and __MOVE allow deep copying, e.g. when passing structs by value 
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	__GlobalContext _ = ( __GlobalContext )GlobalContext;
	this.elements = null;
	this.elementIndices = null;
	this.elementCount = 0;
	this.groupIndices = null;
	this.groupCount = 0;
}

public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
    __GlobalContext _ = ( __GlobalContext )GlobalContext;
    VisualElementBundle tmp = new VisualElementBundle(GlobalContext);
	tmp.__MOVE(this, GlobalContext);
	return tmp;
}
public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	VisualElementBundle source = ( VisualElementBundle )obj;
	// Array fields copy only the reference, so the copy and its source share the same element,
	// element-index and group-index arrays.
	this.elements = source.elements;
	this.elementIndices = source.elementIndices;
	this.elementCount = source.elementCount;
	this.groupIndices = source.groupIndices;
	this.groupCount = source.groupCount;
}

public virtual bool FB_Init(
	bool bInitRetains, bool bInCopyCode,
	PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
	this.__init(GlobalContext);
	// bInitRetains and bInCopyCode are ignored, and the method always returns false.
	bool res = false;
	return res;
}
}
}
