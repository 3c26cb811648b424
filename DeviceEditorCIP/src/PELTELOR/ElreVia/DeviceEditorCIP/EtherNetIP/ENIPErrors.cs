using System;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// An error that the check of the scanner/adapter settings finds (CheckENIPSettings). Its text is
    /// the format string of its type (Strings.resx) filled with its arguments.
    /// </summary>
    public class ENIPErrors
    {
        public enum ENIPErrorType
        {
            INVALID_RPI,
            HEARTBEAT,
            DUPLICATE_IP,
            DIFFERENT_SUBNET,
            DUPLICATE_CONNECTIONTAG
        }

        private readonly string[] _args;

        public ENIPErrors(ENIPErrorType type, Guid objectGuid, string[] args)
        {
            ErrorType = type;
            ObjectGuid = objectGuid;
            _args = args ?? new string[0];
        }

        public ENIPErrorType ErrorType { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public string Text
        {
            get
            {
                switch (ErrorType)
                {
                    case ENIPErrorType.INVALID_RPI: return string.Format(Strings.ErrorRPI, _args);
                    case ENIPErrorType.HEARTBEAT: return string.Format(Strings.ErrorHeartbeat, _args);
                    case ENIPErrorType.DUPLICATE_IP: return string.Format(Strings.ErrorDuplicateIP, _args);
                    case ENIPErrorType.DIFFERENT_SUBNET: return string.Format(Strings.ErrorDifferentSubnet, _args);
                    default: return string.Format(Strings.ErrorDuplicateConnectionTag, _args);
                }
            }
        }
    }

    /// <summary>A finding of the EtherNet/IP settings check in the message view, tied to the device it names.</summary>
    public class ENIPMessage : IMessage
    {
        public ENIPMessage(ENIPErrors error)
        {
            Error = error;
        }

        public ENIPErrors Error { get; private set; }

        public short Length { get { return 0; } }

        public long Position { get { return -1; } }

        public short PositionOffset { get { return 0; } }

        public Severity Severity { get { return Severity.Error; } }

        public Guid ObjectGuid { get { return Error.ObjectGuid; } }

        public string Text { get { return Error.Text; } }

        public int ProjectHandle { get { return -1; } }
    }
}
