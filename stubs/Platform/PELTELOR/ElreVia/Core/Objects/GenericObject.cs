// Stand-in for the IDE platform: the first base of the storable objects; told after it was cloned.
namespace PELTELOR.ElreVia.Core.Objects
{
    public abstract class GenericObject
    {
        /// <summary>Called on a copy once it is made.</summary>
        public virtual void AfterClone()
        {
        }
    }
}
