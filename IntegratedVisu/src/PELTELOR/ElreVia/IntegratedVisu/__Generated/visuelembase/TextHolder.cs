/*
 * Wraps a single IEC string in a class that follows the same init, copy and move pattern as the
 * other elements. The constructor calls Prepare, which calls __init to give Text a new
 * __IecString, so Text is set once construction ends. __getDeepCopy builds such an instance, and
 * __MOVE then copies the source text into that existing string object, so the copy and the
 * original hold separate string objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
   using System;
   using PELTELOR.ElreVia.ConvertedIECCode;

   public class TextHolder
    {
        #region FIELDS
          public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        #endregion
        
        #region CONSTRUCTORS
        public TextHolder(IGlobalContext GlobalContext)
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
         Text = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
        __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            TextHolder __instance = new TextHolder(GlobalContext);
            __instance.__MOVE(this,GlobalContext);
            return __instance;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            TextHolder __instance = (TextHolder)obj;
            // This writes into the target's own Text, so a null Text here would throw; a source
            // that is not a TextHolder fails at the cast above.
            Text.__MOVE(__instance.Text);
        }
        #endregion
        
        #region ARM-METHODS
        /// <summary>
        /// Flags are ignored; returns false after reinitializing.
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
