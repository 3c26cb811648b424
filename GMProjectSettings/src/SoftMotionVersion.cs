/*
 * Reads and changes the SoftMotion version kept in the project options, and announces changes.
 * SetVersion does nothing when the version is unchanged or no primary project is open. Otherwise
 * it stores the option, serializes all options into the project's workspace object, raises
 * VersionChanged with the old and new versions, and then runs the clean-all command with --force.
 */
namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System;
    using PELTELOR.ElreVia.Core.Commands;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.Core.Options;
    using PELTELOR.ElreVia.Utilities;
    using PELTELOR.ElreVia.WorkspaceObject;
    using GMCommon;
    using Core = PELTELOR.ElreVia.Core;



    static class SoftMotionVersion
    {
        internal static event EventHandler<SoftMotionVersionChangeEventArgs> VersionChanged;

        internal static void SetVersion(Version vNew)
        {
            var vOld = SoftMotionVersion.GetVersion();
            // Version's == compares values, so re-setting the current version returns here, which
            // also keeps the event args constructor from throwing on equal versions. The project
            // check protects SaveProjectOptions, which dereferences PrimaryProject.
            if (vNew == vOld || Core.SystemInstances.Engine.Projects.PrimaryProject == null) 
            {
                return;
            }
            OptionHelper.SetSoftMotionVersion(vNew);
            SaveProjectOptions();
            SoftMotionVersion.RaiseVersionChanged(vOld, vNew);

            SoftMotionVersion.CleanAll();
        }

        internal static Version GetVersion()
        {
            return OptionHelper.GetSoftMotionVersion();
        }

        /// <summary>
        /// Raised with a null sender; a direct call with equal versions throws ArgumentException
        /// from the args constructor.
        /// </summary>
        internal static void RaiseVersionChanged(Version vOld, Version vNew)
        {
            if (VersionChanged == null)
            {
                return;
            }
            VersionChanged(null, new SoftMotionVersionChangeEventArgs(vOld, vNew));
        }

        internal static void CleanAll()
        {
            // Prefers running the clean-all command by its type GUID. Without ICommandManager2 it
            // creates the command and runs it in batch mode, and if that is not an ICommand,
            // nothing is cleaned.
            var cmdManager = Core.SystemInstances.Engine.CommandManager as Core.ICommandManager2;

            if (cmdManager != null)
            {
                cmdManager.ExecuteCommand(APEnvironment.CleanAllCommandTypeGuid, new string[] { "--force" });
            }
            else
            {
                var cmd = APEnvironment.CreateCleanAllCommand() as ICommand;
                if (cmd != null)
                {
                    cmd.ExecuteBatch(new string[] { "--force" });
                }
            }
        }

        internal static void SaveProjectOptions()
        {
            Int32 projHandle = Core.SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IObjectManager objMgr = Core.SystemInstances.ObjectMgr;
            // The object is fetched for modification and handed back in the finally block, even
            // when it is not a workspace object or saving the options throws.
            IMetaObject metaObject = objMgr.GetObjectToModify(projHandle, GMProgrammerGuidDefine.GUIDWORKSPACEOBJECT);
            try
            {
                var workspaceObject = 
                    metaObject.Object as IWorkspaceObject;
                if (workspaceObject != null)
                {
                    using (var chunkedMemoryStream = new ChunkedMemoryStream())
                    {
                        // Serializes the current options into the stream, whose bytes become the
                        // workspace object's option data.
                        Core.SystemInstances.OptionStorage.Save(default(OptionRoot), chunkedMemoryStream);
                        chunkedMemoryStream.Close();
                        workspaceObject.OptionData = chunkedMemoryStream.ToArray();
                    }
                }
            }
            finally
            {
                objMgr.SetObject(metaObject, true, null);
            }
        }
    }

    class SoftMotionVersionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Equal versions are rejected, so Old and New always differ.
        /// </summary>
        public SoftMotionVersionChangeEventArgs(Version vOld, Version vNew)
        {
            if (vOld == vNew)
            {
                throw new ArgumentException();
            }
            this.Old = vOld;
            this.New = vNew;
        }

        public Version Old { get; private set; }

        public Version New { get; private set; }
    }
}
