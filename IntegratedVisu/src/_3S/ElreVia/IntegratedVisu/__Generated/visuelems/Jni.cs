using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelements;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelems;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    #pragma warning disable 162,219,1635
    
    /// <summary>
    /// This class represents visual elements coming from some symbol withut platform persistence, which means that
    /// they are last generated from code and has no platform where to save.
    /// </summary>
    public class Jni
    {
        /// <summary>
        /// The sub elements.
        /// </summary>
        public IVisualElementIEC[] ahx;
        /// <summary>
        /// References to the brushes.
        /// </summary>
        public short[] jnj;
        /// <summary>
        /// Describes in which state the visu element in in design mode.
        /// </summary>
        public short wn;
        /// <summary>
        /// References to the pens.
        /// </summary>
        public short[] jnk;
        /// <summary>
        /// Gets the fonts which the visu element uses.
        /// </summary>
        public short jnl;
        
        /// <summary>
        /// This constructor calls __init and arm.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public Jni(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Calling arm from the constructor ensures every instance starts with null arrays and
            // zero values.
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Sets all properties ot their default values (all numeric properties to zero).
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Arrays start as null rather than empty, so readers must check for null before
            // indexing ahx, jnj or jnk.
            ahx = null;
            jnj = null;
            wn = 0;
            jnk = null;
            jnl = 0;
        }
        
        /// <summary>
        /// Returns a deep copy of this function block.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        /// <returns>The copy of this element.</returns>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // The new instance starts with all fields reset by arm, and __MOVE then overwrites
            // every one of them.
            Jni copy = new Jni(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            
            return copy;
        }
        
        /// <summary>
        /// Copies the property values of the given instance to this instances.
        /// </summary>
        /// <param name="obj">The object from which to copy the property values.</param>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Jni source = (Jni) obj;
            // Arrays are assigned by reference, so the source and the copy share the sub-elements,
            // brush and pen arrays; changing an entry in one shows in the other.
            ahx = source.ahx;
            jnj = source.jnj;
            wn = source.wn;
            jnk = source.jnk;
            jnl = source.jnl;
        }
        
        /// <summary>
        /// Called after all properties have been set by the IL init code or by the runtime while loading the visualization file.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public virtual bool arm(bool dfa, bool baj, IGlobalContext GlobalContext)
        {
            // Reset is the only work done here; the result is always false.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    #pragma warning restore 162,219,1635
}
