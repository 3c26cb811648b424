using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelements;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelems;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    #pragma warning disable 162,219
    
    /// <summary>
    /// This class represents a visual element consisting of a fixed set of visual sub elements.
    /// </summary>
    public class Jmk : Dwm
    {
        /// <summary>
        /// This list contains all sub elements of this visual element.
        /// </summary>
        public Cdm dzk;
        
        /// <summary>
        /// This constructor calls __init and arm.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public Jmk(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // arm runs after the base constructor, so dzk exists before any other member is used.
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Sets all properties ot their default values (all numeric properties to zero).
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Each init creates a new empty sub-element container, so calling arm again drops any
            // sub-elements set before.
            dzk = new Cdm(GlobalContext);
        }
        
        /// <summary>
        /// Returns a deep copy of this function block.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        /// <returns>The copy of this element.</returns>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // The constructor already runs arm and __init, giving the copy a fresh dzk, which
            // __MOVE then replaces.
            Jmk copy = new Jmk(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            
            return copy;
        }
        
        /// <summary>
        /// Copies the property values of the given instance to this instances.
        /// </summary>
        /// <param name="obj">The object from which to copy the property values.</param>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Jmk source = (Jmk) obj;
            // Each float field is copied through an explicit cast; the other fields are assigned
            // directly.
            dwn = (float)(source.dwn);
            dwo = (float)(source.dwo);
            dwp = (float)(source.dwp);
            dwq = (float)(source.dwq);
            dwr = source.dwr;
            dws = source.dws;
            dwt = (float)(source.dwt);
            dwu = source.dwu;
            // Unlike the scalar fields above, the sub-element list is deep-copied so source and
            // copy do not share it; source.dzk must not be null.
            dzk = (Cdm)(source.dzk.__getDeepCopy(GlobalContext));
        }
        
        /// <summary>
        /// Called after all properties have been set by the IL init code or by the runtime while loading the visualization file.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public override bool arm(bool dfa, bool baj, IGlobalContext GlobalContext)
        {
            // arm always resets the element to defaults and always returns false.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// This method returns the number of drawn elements in this visual element.
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        /// <returns>the number of visual elements</returns>
        public override short dyk(IGlobalContext GlobalContext)
        {
            short result = 0;
            short count = 0;
            
            // The count comes from fl, so it is right only while fl matches the number of usable
            // entries in ahv.
            count = dzk.fl;
            result = count;
            return result;
        }
        
        /// <summary>
        /// This method returns the description of the hit element.
        /// </summary>
        /// <param name="dzg">a value which represents a display state</param>
        /// <param name="dzh">the color intensity in percent - normal paint value: 100, black paint value: 0</param>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        /// <returns>description of visu elem</returns>
        public override Fe dyr(short dzg, short dzh, float dzi, bool dzj, IGlobalContext GlobalContext)
        {
            Fe result = new Fe(GlobalContext);
            
            result = base.dyr(dzg, dzh, (float)dzi, dzj, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// This method draws a visu element. The method is called only if the visu element state is DESIGN_STATE_HIDDEN_BELOW
        /// or DESIGN_STATE_VISIBLE_CUR_AND_BELOW (@see IVisualElement.GetDesignState).
        /// </summary>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// This method returns a description of the visu element having the given index.
        /// </summary>
        /// <param name="byd">an unique index for a single drawn visu element - value must be between 0 and that index
        /// which is returned by method VEICountDrawElements</param>
        /// <param name="GlobalContext">The context this function block should run in.</param>
        /// <returns>description of visu elem</returns>
        public override Cdj dbt(short byd, IGlobalContext GlobalContext)
        {
            Cdj result = new Cdj(GlobalContext);
            
            // byd indexes ahv directly with no range check, so it must lie within the bounds of
            // ahv; the caller receives a copy and changes to it do not affect the stored
            // sub-element.
            result = (Cdj)(dzk.ahv[byd].__getDeepCopy(GlobalContext));
            return result;
        }
        
        /// <summary>
        /// Replaces the sub-element list with a deep copy of qs and then builds the hit description
        /// from the base class, so the result reflects the new list only if the base uses dzk.
        /// </summary>
        public virtual Fe dzl(Cdm qs, short dzg, short dzh, float dzi, bool dzj, IGlobalContext GlobalContext)
        {
            // The argument is copied before use, so later changes to the caller's list cannot
            // reach this element.
            qs = (Cdm)(qs.__getDeepCopy(GlobalContext));
            Fe result = new Fe(GlobalContext);
            // A second copy is stored, so dzk never shares an instance with the caller's qs.
            dzk = (Cdm)(qs.__getDeepCopy(GlobalContext));
            result = dyr(dzg, dzh, (float)dzi, dzj, GlobalContext);
            return result;
        }
    }
    #pragma warning restore 162,219
}
