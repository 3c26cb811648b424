using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The platform services that the visualisation objects and their code generation ask for.</summary>
    internal static class Common
    {
        /// <summary>The suffix of the name of a visualisation's generated function block.</summary>
        public const string VISU_FB_EXTENSION = "__vis";

        /// <summary>The suffix of the structure that holds a dialog's interface.</summary>
        public const string DIALOG_DUT_EXTENSION = "__dlg";

        /// <summary>The global variable list that holds the data server's instances.</summary>
        public const string GVL_DATASERVERINTERN = "VisuDataServerIntern";

        /// <summary>The name of the function block generated for the inputs of the visualisation of the name.</summary>
        public static string GetVisuInputFbName(string stVisuName)
        {
            return stVisuName + "__inp";
        }

        /// <summary>The name of the function block generated for the visualisation of the name.</summary>
        public static string GetVisuTypename(string stVisuName)
        {
            return stVisuName + VISU_FB_EXTENSION;
        }

        public static ICompilerVersionManager6 CompilerVersionManager
        {
            get { return (ICompilerVersionManager6)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName); }
        }

        public static IDeviceRepository DeviceRepository
        {
            get { return (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName); }
        }
    }
}
