using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A generator factory with its place in the order of the run.</summary>
    public interface IGeneratorFactory2 : IGeneratorFactory
    {
        /// <summary>The generators that must run before this one.</summary>
        Guid[] DependsOn { get; }

        /// <summary>The generators that must run after this one.</summary>
        Guid[] Before { get; }
    }
}
