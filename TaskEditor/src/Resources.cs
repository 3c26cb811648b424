/*
 * Declares an empty internal class whose only member is a public constructor that does nothing.
 */
namespace PELTELOR.ElreVia.TaskEditor
{
    /// <summary>
    /// Being internal, it is visible only within its own assembly, and with no state, all instances
    /// behave alike.
    /// </summary>
    internal class Resources
    {
        #region first
        #region Construction / Destruction / Cloning
        //********************************************************************
        /// <summary>
        ///   default constructor of <see cref="Resources"/>.
        /// </summary>
        //--------------------------------------------------------------------
        public Resources()
        {
            
        }
        #endregion
        #endregion
    }
}
