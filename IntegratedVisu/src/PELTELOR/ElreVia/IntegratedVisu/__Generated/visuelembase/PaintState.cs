/*
 * Holds one element's paint flags and its Size point. The constructor calls ResetState, which
 * calls __init, so every new instance starts with a fresh VisuPoint and all four flags false.
 * __getDeepCopy first builds such a default instance and then lets __MOVE overwrite every field
 * from the source, which replaces the VisuPoint made during construction.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// Per-dialog paint flags. ShowDialog sets IsShown and RedrawPending, and Paint sets
    /// IsInitialized and clears RedrawPending.
    /// </summary>
    public class PaintState 
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Size;
        public bool IsInitialized;
        public bool IsShown;
        public bool RedrawPending;
        public bool IsSuspended;

        public PaintState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			this.Size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.IsInitialized = false;
			this.IsShown = false;
			this.RedrawPending = false;
			this.IsSuspended = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
            PaintState lvh_dest = new PaintState(GlobalContext);
			lvh_dest.__MOVE(this, GlobalContext);
			return lvh_dest;
        }

        /// <summary>
        /// Size is deep-copied and the flags are copied by value, so a copy has its own state.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PaintState __dest = (PaintState) obj;
			// __dest holds the source object. Its Size is read without a null check, so a source
			// whose Size has been set to null throws NullReferenceException here.
			this.Size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) __dest.Size.__getDeepCopy(GlobalContext);
			this.IsInitialized = (bool) __dest.IsInitialized;
			this.IsShown = (bool) __dest.IsShown;
			this.RedrawPending = (bool) __dest.RedrawPending;
			this.IsSuspended = (bool) __dest.IsSuspended;
        }

		/// <summary>
		/// initRetains and inCopyCode are ignored. Every call reinitialises all fields and returns
		/// false.
		/// </summary>
		public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{            
			this.__init( GlobalContext);
			
			bool nLocalResult = false;
						
			return nLocalResult;
		}
    }
}
