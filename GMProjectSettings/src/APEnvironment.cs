namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System;
    using PELTELOR.ElreVia.Core.Components;

    /// <summary>
    /// The platform classes that this plug-in reaches by type GUID.
    /// </summary>
    static class APEnvironment
    {
        /// <summary>The platform's "Clean all" command.</summary>
        internal static readonly Guid CleanAllCommandTypeGuid = new Guid("{6C1A8E35-D247-4B9F-A3E0-8B5D2F7C4A16}");

        internal static object CreateCleanAllCommand()
        {
            return ComponentManager.Singleton.CreateInstance<object>(CleanAllCommandTypeGuid);
        }
    }
}
