// Stand-in for the IDE platform: makes a new instance of the plug-in class that serves a type.
using System;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface ISingleInstanceProvider<T>
    {
        /// <summary>A new instance; default(T) when no loaded class serves T.</summary>
        T Create();

        /// <summary>The TypeGuid of the class that serves T; empty when none does.</summary>
        Guid TypeGuid { get; }
    }
}
