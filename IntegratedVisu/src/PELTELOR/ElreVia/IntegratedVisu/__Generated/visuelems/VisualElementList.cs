/*
 * Holds visual elements, short ids and a short count, all reset by __init to null arrays and zero.
 * The constructor runs FbInit, which calls __init; __getDeepCopy builds such an empty instance,
 * then __MOVE fills it from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
using System.Diagnostics.CodeAnalysis;

[SuppressMessage("Microsoft.Style", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="short")]
[SuppressMessage("Microsoft.Style", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="int")]
public class VisualElementList
{
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
    public short[] elementIds;
    public short count;
    public VisualElementList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
	// The cast throws InvalidCastException unless the context is a __GlobalContext.
	__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
        FbInit(false, false, GlobalContext);
    }

    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
        elements = null;
	elementIds = null;
	count = 0;
	
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
        VisualElementList __result = new VisualElementList(GlobalContext);
        // __MOVE copies array references, so the copy shares both arrays with this instance.
        __result.__MOVE(this, GlobalContext);
        return __result;
    }
    
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	// Throws InvalidCastException when obj is not a VisualElementList.
	VisualElementList __src = (VisualElementList)obj;
        elements = __src.elements;
	elementIds = __src.elementIds;
	count = __src.count;
    }
    

    public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __init(GlobalContext);
        // Returns false whatever the flags.
        bool RETURNVAR = false;
	return RETURNVAR;
    }
}
}
