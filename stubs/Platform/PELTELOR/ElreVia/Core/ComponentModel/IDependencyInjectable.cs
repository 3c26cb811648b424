// Stand-in for the IDE platform: an object whose dependencies the component model injects.
namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface IDependencyInjectable
    {
        /// <summary>Called once all dependencies of the object are injected.</summary>
        void InjectionComplete();
    }
}
