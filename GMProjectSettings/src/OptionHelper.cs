namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System;
    using System.Linq;
    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Options;
    using PELTELOR.ElreVia.SoftMotion;
    using GMCommon;

    /// <summary>
    /// The project's soft-motion version in the project options (key "SoftMotion", value "Version").
    /// </summary>
    static class OptionHelper
    {
        private static IOptionKey Key => SystemInstances.OptionStorage.GetRootKey(OptionRoot.Project).CreateSubKey("SoftMotion");

        /// <summary>The stored version; without one, the newest installed version (null when none is installed).</summary>
        internal static Version GetSoftMotionVersion()
        {
            if (Key.HasValue("Version", typeof(string)))
                return Version.Parse((string)Key["Version"]);
            var profileMgr = ComponentManager.Singleton.CreateInstance<ISoftMotionProfileMgr>(GMProgrammerGuidDefine.GUIDSOFTMOTIONOPTIONEDITOR);
            return profileMgr.AvailableVersions.LastOrDefault();
        }

        internal static void SetSoftMotionVersion(Version version)
        {
            Key["Version"] = version.ToString();
        }
    }
}
