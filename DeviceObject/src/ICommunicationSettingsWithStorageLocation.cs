using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Implemented by CommunicationSettings1
    /// </summary>
    [ReleasedInterface]
    public interface ICommunicationSettingsWithStorageLocation : ICommunicationSettings
    {
        /// <summary>switch between storing communication parameters in project or in device callee.
        /// if set, device description must support local communication settings</summary>
        bool SaveLocally { get; set; }

        /// <summary>
        /// overwrites only communication settings stored in device callee.
        /// </summary>
        /// <param name="guidGateway">gateway to use</param>
        /// <param name="address">communication parameters</param>
        void SetLocalCommunicationSettings(Guid guidGateway, IDeviceAddress address);

        /// <summary>
        /// gets only communication settings stored in device callee. if SaveLocally is not set the out parameters contain content as if they were empty.
        /// </summary>
        /// <param name="guidGateway">the gateway to use, or Guid.Empty for default</param>
        /// <param name="address">communication parameters</param>
        bool GetLocalCommunicationSettings(out Guid guidGateway, out IDeviceAddress address);

        ///<summary> Sets a bool value to switch between hardcoded and by "Prompt at login" configured communication settings
        ///          for the current session. Overrides, if the checkbox was set, the current settings. </summary>
        ///<param name="bPromptAtLogin"> Sets whether should always be prompted for connection parameters upon login for the current session. </param>
        ///<since>3.5.5.20</since>
        void SetLocalPromptAtLogin(bool bPromptAtLogin);

        ///<summary> Returns a bool value of "Prompt at login" indicating, whether directly logged in with hardcoded communication settings or
        ///          whether the currently selected communication settings have to be shown upon login for the current session. </summary>
        ///<param name="bPromptAtLogin"> Output parameter of "Prompt at login". </param>
        ///<since>3.5.5.20</since>
        bool GetLocalPromptAtLogin(out bool bPromptAtLogin);

        /// <summary>
        /// ICommunicationSettings of ISharableCommunication in Project.
        /// </summary>
        ICommunicationSettings ProjectCommunicationSettings { get; }
    }
}
