/*
 * Lets tests add a device the way a console user does and capture what the engine would show as
 * message boxes. Add makes sure a primary project exists, runs the batch command, and finds the
 * new object by comparing object GUIDs before and after. Messages is installed on the engine so
 * that errors become a list a test can inspect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace ElreVia.Tests.Devices
{
    /// <summary>Adds devices as a user does in console mode, to a project of the test's own.</summary>
    internal static class Devices
    {
        /// <summary>
        /// Numbers the projects that Add creates, so each gets a distinct name: Test0, then Test1.
        /// </summary>
        private static int s_nProject;

        /// <summary>Runs "object add Device ARGS" in a new primary-less project setup and returns the device added.</summary>
        public static DeviceObject Add(string stArguments)
        {
            Host.Start();
            // A project is created only when none is primary. Otherwise the device goes into the
            // project that is already primary, shared with earlier calls.
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                Host.Batch("project new Test" + s_nProject++);
            int nHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // The snapshot lets the new object be found without knowing its name.
            HashSet<Guid> before = new HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(nHandle));
            Host.Batch("object add Device " + stArguments);
            // Single throws if the command added no object or more than one, so a device that
            // brings child objects cannot be returned here.
            Guid added = SystemInstances.ObjectMgr.GetAllObjects(nHandle).Single(g => !before.Contains(g));
            return (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nHandle, added).Object;
        }

        /// <summary>Records what the platform would show in message boxes.</summary>
        public class Messages : IMessageService
        {
            /// <summary>
            /// Only errors are kept; warnings and information messages are dropped.
            /// </summary>
            public readonly List<string> Errors = new List<string>();

            public void Error(string stMessage) => Errors.Add(stMessage);
            public void Error(string stMessage, string stMessageKey, params object[] messageArguments) => Errors.Add(stMessage);
            public void Warning(string stMessage) { }
            public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) { }
            public void Information(string stMessage) { }
            public void Information(string stMessage, string stMessageKey, params object[] messageArguments) { }
            /// <summary>
            /// Prompts answer with the caller's default, so nothing waits for a user.
            /// </summary>
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult) => defaultResult;
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments) => defaultResult;

            /// <summary>
            /// Starts the host first because the engine must exist before its message service can
            /// be replaced.
            /// </summary>
            public static Messages Install()
            {
                Host.Start();
                Messages messages = new Messages();
                ((IEngine2)SystemInstances.Engine).SetMessageService(messages);
                return messages;
            }
        }
    }
}
