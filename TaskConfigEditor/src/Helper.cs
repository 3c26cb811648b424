using System;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>What the editor asks about the task configuration's place in the project.</summary>
    internal static class Helper
    {
        private static readonly Regex s_identifier = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        internal static string I18N(string stKey) => APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), stKey);

        /// <summary>The text of the key with the arguments put in its {0}, {1}, ...</summary>
        internal static string I18N(string stKey, params object[] args) => string.Format(I18N(stKey), args);

        /// <summary>Whether the name is an IEC identifier (letters, digits, underscores; no leading digit).</summary>
        internal static bool CheckIdentifier(string stName) => stName != null && s_identifier.IsMatch(stName) && !stName.Contains("__");

        private static IMetaObjectStub FindOwning(IMetaObject mo, Type type)
        {
            if (mo == null)
                return null;
            return APEnvironment.ObjectMgrUtilities.FindOwningObject(mo.ProjectHandle, mo.ParentObjectGuid, type);
        }

        internal static Guid GetApplicationGuid(IMetaObject mo) => FindOwning(mo, typeof(IApplicationObject))?.ObjectGuid ?? Guid.Empty;

        internal static IApplicationObject FindApplicationObject(IMetaObject mo)
        {
            IMetaObjectStub stub = FindOwning(mo, typeof(IApplicationObject));
            return stub == null ? null : (IApplicationObject)APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object;
        }

        internal static IDeviceObject FindDeviceObject(IMetaObject mo)
        {
            IMetaObjectStub stub = FindOwning(mo, typeof(IDeviceObject));
            return stub == null ? null : (IDeviceObject)APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object;
        }

        /// <summary>Whether the application of the task configuration is logged in.</summary>
        internal static bool IsOnline(ITaskConfigObject taskConfig)
        {
            if (taskConfig?.MetaObject == null)
                return false;
            Guid app = GetApplicationGuid(taskConfig.MetaObject);
            return app != Guid.Empty && APEnvironment.OnlineMgr.GetApplication(app)?.IsLoggedIn == true;
        }

        /// <summary>The path of the application below its device, with a dot after it ("Device.App.").</summary>
        internal static string GetDeviceAppPath(Guid guidApplication)
        {
            int nProject = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            string stPath = string.Empty;
            for (Guid guid = guidApplication; guid != Guid.Empty; )
            {
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProject, guid);
                stPath = stub.Name + "." + stPath;
                guid = stub.ParentObjectGuid;
            }
            return stPath;
        }
    }
}
