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
        /// provider of new instances of the classes that serve T ([InjectSpecificInstance]: of the class of
        /// its type GUID), one of type ISharedMultipleInstancesProvider the system instances of T, one of
        /// type IProfileInformation or IFrameFormProxy the host's; then tells the target that injection is complete.</summary>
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
                else if (property.IsDefined(typeof(InjectSpecificInstanceAttribute), true) && provider.IsGenericType
                    && provider.GetGenericTypeDefinition() == typeof(ISingleInstanceProvider<>))
                    property.SetValue(target, Activator.CreateInstance(typeof(InstanceProviders<>).MakeGenericType(provider.GetGenericArguments()),
                        property.GetCustomAttribute<InjectSpecificInstanceAttribute>(true).TypeGuid));
                else if (property.IsDefined(typeof(InjectMultipleInstancesAttribute), true) && provider.IsGenericType
                    && provider.GetGenericTypeDefinition() == typeof(ISharedMultipleInstancesProvider<>))
                    property.SetValue(target, Activator.CreateInstance(typeof(SharedMultipleInstancesProvider<>).MakeGenericType(provider.GetGenericArguments())));
                else if (provider == typeof(IProfileInformation) || provider == typeof(IFrameFormProxy))
                    property.SetValue(target, new HostInformation());
            }
            (target as IDependencyInjectable)?.InjectionComplete();
        }
    }
}
