/*
 * Holds two groups of plain public values. VisuResultCodes gets its fixed numbers in the
 * constructor, and its __Init keeps no state. VisuTimestamps keeps two long values. Its
 * constructor zeroes them through Prepare and __init, and __getDeepCopy builds a fresh instance
 * that __MOVE then fills from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// Every field is public and writable, so any holder of an instance can overwrite the numbers
    /// the constructor sets.
    /// </summary>
    public class VisuResultCodes
    {
        
        public short MaxElements;
        
        public short MaxClients;
        
        public short Success;
        
        public short NotFound;
        
        public short Failed;
        
        public short Busy;
        
        public short InvalidArgument;
        
        public short InvalidIndex;
        
        public short InvalidClient;
        
        public short NotAllowed;
        
        public VisuResultCodes(IGlobalContext GlobalContext)
        {
            // These codes are compared by value across the manager: 0 is Success and every failure
            // is negative, so callers may test for result < 0.
            this.MaxElements = ((short)(400));
            this.MaxClients = ((short)(20));
            this.Success = ((short)(0));
            this.NotFound = ((short)(-1));
            this.Failed = ((short)(-2));
            this.Busy = ((short)(-3));
            this.InvalidArgument = ((short)(-4));
            this.InvalidIndex = ((short)(-5));
            this.InvalidClient = ((short)(-6));
            this.NotAllowed = ((short)(-11));
        }
        
        /// <summary>
        /// The context is cast but nothing is read from it, so a call leaves every code unchanged.
        /// A context that is not a __GlobalContext throws InvalidCastException here.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
        }
    }
    
    public class VisuTimestamps
    {
        
        public long Counter;
        
        public long Offset;
        
        public VisuTimestamps(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // Prepare runs __init, so both fields start at 0; its return value is always false.
            this.Prepare(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.Counter = ((long)(0L));
            this.Offset = ((long)(0L));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // The constructor zeroes both fields before __MOVE copies in this instance's values.
            // For example, Counter 5 and Offset 2 give a copy holding 5 and 2.
            VisuTimestamps tmp0 = ((VisuTimestamps)(new VisuTimestamps(((IGlobalContext)(GlobalContext)))));
            tmp0.__MOVE(this, GlobalContext);
            return tmp0;
        }
        
        /// <summary>
        /// Copies both values field by field, so the copy shares no state with the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-null obj of another type throws InvalidCastException on this cast.
            VisuTimestamps __obj = ((VisuTimestamps)(obj));
            this.Counter = ((long)(__obj.Counter));
            this.Offset = ((long)(__obj.Offset));
        }
        
        /// <summary>
        /// Both flags are ignored, so each call resets Counter and Offset to 0 and drops any values
        /// already held.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
