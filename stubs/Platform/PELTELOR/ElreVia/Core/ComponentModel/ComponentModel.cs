// Stand-in for the IDE platform: the component model that injects dependencies into plug-in objects.
using System;
using System.Reflection;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public class ComponentModel
    {
        public static ComponentModel Singleton { get; } = new ComponentModel();

        /// <summary>Injects the dependencies that type declares into target: each property marked
        /// [InjectSingleInstance] of type ISharedSingleInstanceProvider&lt;T&gt; gets the provider of
        /// the system instance of T, one of type ISingleInstanceProvider/IMultipleInstancesProvider the
        /// provider of new instances of the classes that serve T; then tells the target that injection is complete.</summary>
        public void InjectDependencies(object target, Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                Type provider = property.PropertyType;
                if (property.IsDefined(typeof(InjectSingleInstanceAttribute), true) && provider.IsGenericType
                    && provider.GetGenericTypeDefinition() == typeof(ISharedSingleInstanceProvider<>))
                    property.SetValue(target, Activator.CreateInstance(typeof(SharedSingleInstanceProvider<>).MakeGenericType(provider.GetGenericArguments())));
                else if ((property.IsDefined(typeof(InjectSingleInstanceAttribute), true) || property.IsDefined(typeof(InjectMultipleInstancesAttribute), true))
                    && provider.IsGenericType && (provider.GetGenericTypeDefinition() == typeof(ISingleInstanceProvider<>)
                    || provider.GetGenericTypeDefinition() == typeof(IMultipleInstancesProvider<>)))
                    property.SetValue(target, Activator.CreateInstance(typeof(InstanceProviders<>).MakeGenericType(provider.GetGenericArguments())));
            }
            (target as IDependencyInjectable)?.InjectionComplete();
        }
    }
}
