/*
 * Bundles the link holders of a text editor: input, scroll and error handling, a Laf and a
 * SelectionLinks holder, plus two BoolVariable references. Copying follows the pattern used across
 * these types. __getDeepCopy constructs a fresh instance, whose constructor has already built new
 * children, and __MOVE then replaces every child with a deep copy of the source's child. Each copy
 * therefore owns its five children, while lbs and lbt remain shared references. arm is the reset
 * entry point; it re-runs __init and discards whatever children the instance held.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    public class TextEditorLinks
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks InputHandling;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf lae;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks ScrollHandling;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks law;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks ErrorHandling;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbs;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lbt;

        /// <summary>
        /// As in the other types, construction runs arm and so __init, which creates the five child
        /// holders; a fresh TextEditorLinks never has null children.
        /// </summary>
        public TextEditorLinks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // Unused local; the cast only throws InvalidCastException if the context is not a
            // __GlobalContext.
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.InputHandling = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks(GlobalContext);
            this.lae = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf(GlobalContext);
            this.ScrollHandling = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks(GlobalContext);
            this.law = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks(GlobalContext);
            this.ErrorHandling = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks(GlobalContext);
            // The two BoolVariable references start null; within this type they are set only in
            // __MOVE, from another instance's values.
            this.lbs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.lbt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // The constructor already builds five children that __MOVE immediately replaces, so a
            // deep copy allocates each child type twice.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorLinks l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorLinks(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorLinks l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorLinks)obj;
            // Each source child is dereferenced, so __MOVE throws NullReferenceException if any of
            // the five children in obj is null; obj must also be a TextEditorLinks, or the cast
            // throws.
            this.InputHandling = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextInputLinks)l.InputHandling.__getDeepCopy(GlobalContext);
            this.lae = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf)l.lae.__getDeepCopy(GlobalContext);
            this.ScrollHandling = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ScrollLinks)l.ScrollHandling.__getDeepCopy(GlobalContext);
            this.law = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.SelectionLinks)l.law.__getDeepCopy(GlobalContext);
            this.ErrorHandling = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.ErrorHandlingLinks)l.ErrorHandling.__getDeepCopy(GlobalContext);
            // These are shared, not deep-copied: the copy and the source point at the same
            // BoolVariable objects.
            this.lbs = l.lbs;
            this.lbt = l.lbt;
            }
        /// <summary>
        /// Both flag arguments are ignored; the reset rebuilds the five children, clears lbs and
        /// lbt, and returns false.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }
}
