/*
 * Holds a single selection flag. Constructing it with a context runs Execute, which only clears
 * selected through __init and returns false, while the parameterless constructor leaves the flag
 * at its default of false. __getDeepCopy makes a blank instance and copies the flag into it with
 * __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class SelectItem
    {
        #region INSTANCE VARIABLE DECLARATION

        public bool selected;

        #endregion
        #region CONSTRUCTORS

        public SelectItem(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Execute(false, false, GlobalContext);
        }

        public SelectItem()
        {
        }

        #endregion

        #region ACTIONS

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            selected = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
        	SelectItem deepcopy = new SelectItem();
        	deepcopy.__MOVE(this, GlobalContext);
        	return deepcopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-SelectItem argument throws InvalidCastException here, and a null one throws
            // NullReferenceException on the next line.
            SelectItem source = (SelectItem)obj;
            selected = source.selected;
        }

        /// <summary>
        /// The enable and reset arguments are ignored, so every call sets selected back to false.
        /// </summary>
        public virtual bool Execute(bool enable, bool reset, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
        #endregion

    }
    // class SelectItem
}
