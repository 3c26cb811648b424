// Stand-in for the IDE platform: the base of the objects that can be copied; a copy is made
// field by field and then told so through AfterClone.
namespace PELTELOR.ElreVia.Core.Objects
{
    public abstract class GenericObject : System.ICloneable
    {
        public virtual object Clone()
        {
            GenericObject copy = (GenericObject)MemberwiseClone();
            copy.AfterClone();
            return copy;
        }

        public virtual void AfterClone()
        {
        }
    }
}
