/*
 * Defines a queued event that adds an IsActive3 flag and a Values array of long to the inherited
 * QueuedEvent fields. Construction runs ResetState, which runs __init, so a new instance starts
 * with IsActive3 false and Values created by __ArrayCopy.__CREATE_13. __getDeepCopy builds such a
 * fresh instance and then pulls every field across with __MOVE. That order matters because __MOVE
 * copies into the target's existing Values array instead of replacing it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {

   using System;
   using PELTELOR.ElreVia.ConvertedIECCode;

   public class ArrayElement2 : QueuedEvent
    {
        #region FIELDS
          public bool IsActive3;
          public long[] Values;
        #endregion
        
        #region CONSTRUCTORS
        public ArrayElement2(IGlobalContext GlobalContext)
       : base(GlobalContext)
        {
         __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
         // ResetState is virtual, so a subclass override runs here before that subclass's own
         // constructor body has run.
         this.ResetState(false,false,GlobalContext);
        }
        #endregion
        
        #region PROPERTIES 
        #endregion
        
        #region METHODS
        #region INITIAL METHODS 
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
        __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
         IsActive3 = false;
         Values = __Predefined.__ArrayCopy.__CREATE_13(new int[]{4},GlobalContext);
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
        __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            ArrayElement2 __instance = new ArrayElement2(GlobalContext);
            __instance.__MOVE(this,GlobalContext);
            return __instance;
        }
        
        public override void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            ArrayElement2 __instance = (ArrayElement2)obj;
            Source = __instance.Source;
            Flags = __instance.Flags;
            __Flags = __instance.__Flags;
            Sequence = __instance.Sequence;
            ClientId = __instance.ClientId;
            Count = __instance.Count;
            Data = __instance.Data;
            IsActive = __instance.IsActive;
            // Area is deep-copied, so the two events never share one rectangle object; the fields
            // above it are assigned directly.
            Area = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__instance.Area.__getDeepCopy(GlobalContext);
            Version = __instance.Version;
            IsActive3 = __instance.IsActive3;
            // Copies the elements into this instance's own Values array, which must already exist;
            // the constructor creates it.
            __Predefined.__ArrayCopy.__MOVE(__instance.Values,Values,GlobalContext);
        }
        #endregion
        
        #region ARM-METHODS
        /// <summary>
        /// Both flags are ignored; the method only reinitializes and always returns false.
        /// </summary>
        public virtual bool ResetState(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            
            bool result = false;
            return result;
        }
        #endregion
        
        #endregion
    }
}
