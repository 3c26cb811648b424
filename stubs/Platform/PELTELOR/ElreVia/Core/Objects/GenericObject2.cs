// Stand-in for the IDE platform: the base of the storable objects; the archives store the fields
// marked [DefaultSerialization] and call AfterDeserialize once an object is read.
namespace PELTELOR.ElreVia.Core.Objects
{
    public abstract class GenericObject2 : GenericObject
    {
        public virtual void AfterDeserialize()
        {
        }
    }
}
