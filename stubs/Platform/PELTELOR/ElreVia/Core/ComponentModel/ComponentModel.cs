// Stand-in for the IDE platform: the component model that injects dependencies into plug-in objects.
using System;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public class ComponentModel
    {
        public static ComponentModel Singleton { get; } = new ComponentModel();

        /// <summary>Injects the dependencies that type declares into target; the stand-in serves
        /// none, so it only tells the target that injection is complete.</summary>
        public void InjectDependencies(object target, Type type)
        {
            (target as IDependencyInjectable)?.InjectionComplete();
        }
    }
}
