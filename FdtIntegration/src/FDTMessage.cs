/*
 * Wraps one FDT runtime log event as a core IMessage. Only the event type and the message text
 * reach the interface. Every location member returns a fixed value: a length of 0, an empty Guid,
 * and -1 for the position, offset and project handle.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
  public class FDTMessage : IMessage
  {
    private LogEventTypeEnum _eventType;
    private string _eventSource;
    private string _message;
    private string _parameters;

    /// <summary>
    /// Only code in this assembly can create instances. The event source and parameters are stored
    /// here but are not exposed through IMessage.
    /// </summary>
    internal FDTMessage(LogEventTypeEnum eventType, string eventSource, string message, string parameters)
    {
      _eventType = eventType;
      _eventSource = eventSource;
      _message = message;
      _parameters = parameters;
    }

    #region IMessage Members

    public short Length
    {
      get { return 0; }
    }

    public System.Guid ObjectGuid
    {
      get { return Guid.Empty; }
    }

    public long Position
    {
      get { return -1; }
    }

    public short PositionOffset
    {
      get { return -1; }
    }

    public int ProjectHandle
    {
      get { return -1; }
    }

    /// <summary>
    /// Maps the runtime event type onto the core severity. leInformation and any event type not
    /// listed both fall to Information.
    /// </summary>
    public PELTELOR.ElreVia.Core.Messages.Severity Severity
    {
      get
      {
        switch (_eventType)
        {
          case LogEventTypeEnum.leError:
            return Severity.Error;
          case LogEventTypeEnum.leFatalError:
            return Severity.FatalError;
          case LogEventTypeEnum.leWarning:
            return Severity.Warning;
          case LogEventTypeEnum.leInformation:
          default:
            return Severity.Information;
        }
      }
    }

    public string Text
    {
      get { return _message; }
    }

    #endregion
  }
}
