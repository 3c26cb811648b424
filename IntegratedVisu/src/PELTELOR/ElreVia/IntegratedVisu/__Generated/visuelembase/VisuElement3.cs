/*
 * Holds two references, a collection provider in State and an element stack in Elements, and both
 * are null after construction because the constructor calls Prepare, which calls __init. Unlike
 * the other elements, __MOVE copies both fields by reference. An instance from __getDeepCopy
 * therefore shares the same provider and stack objects with its source rather than owning copies
 * of them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {

   using System;
   using PELTELOR.ElreVia.ConvertedIECCode;

   public class VisuElement3
    {
        #region FIELDS
          public IElementCollectionProvider State;
          public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.IElementStack Elements;
        #endregion
        
        #region CONSTRUCTORS
        public VisuElement3(IGlobalContext GlobalContext)
        {
         __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
         this.Prepare(false,false,GlobalContext);
        }
        #endregion
        
        #region PROPERTIES 
        #endregion
        
        #region METHODS
        #region INITIAL METHODS 
        public virtual void __init(IGlobalContext GlobalContext)
        {
        __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
         // Nothing in this class sets these fields to anything other than null or another
         // instance's references.
         State = null;
         Elements = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
        __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            VisuElement3 __instance = new VisuElement3(GlobalContext);
            __instance.__MOVE(this,GlobalContext);
            return __instance;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            VisuElement3 __instance = (VisuElement3)obj;
            State = __instance.State;
            Elements = __instance.Elements;
        }
        #endregion
        
        #region ARM-METHODS
        /// <summary>
        /// Both flag arguments are unused; the result is always false.
        /// </summary>
        public virtual bool Prepare(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            
            bool result = false;
            return result;
        }
        #endregion
        
        #endregion
    }
}
