/*
 * Sends the generator's log entries to the build message category, counts the errors and attaches
 * the object that a position refers to.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The generation's log in the message window (category "Build"), with the object a position names.</summary>
    public class MessageLogger : ILogger
    {
        public int Errors { get; private set; }

        public void Log(ELogSeverity severity, ILoggerPos pos, string stMessage)
        {
            // Error and its alias ERROR map to Error, Warning maps to Warning, and INFO maps to
            // Information.
            Severity sev = severity == ELogSeverity.Error ? Severity.Error : severity == ELogSeverity.Warning ? Severity.Warning : Severity.Information;
            if (sev == Severity.Error)
                Errors++;
            Message message = new Message(stMessage, sev);
            ILoggerPosObject posObj = pos as ILoggerPosObject;
            if (posObj != null)
            {
                message.ProjectHandle = posObj.Project;
                message.ObjectGuid = posObj.ObjectGuid;
            }
            // When the position is also a subeditor position, its module instance Guid replaces
            // the object Guid set above.
            ILoggerPosSubeditor posSub = pos as ILoggerPosSubeditor;
            if (posSub != null)
                message.ObjectGuid = posSub.ModuleInstanceGuid;
            SystemInstances.MessageStorage.AddMessage(BuildMessageCategory.Instance, message);
        }
    }
}
