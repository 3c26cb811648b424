/*
 * Wraps a finding of the CAN network check as an IMessage for the message view and supplies the
 * single category under which such messages appear.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>A finding of the CAN network check in the message view, tied to the device it names.</summary>
    public class CANbusMessage : IMessage
    {
        /// <summary>
        /// Severity, ObjectGuid and Text are read from the error each time they are asked for, so
        /// the message shows whatever the error holds at that moment.
        /// </summary>
        public CANbusMessage(CANErrors error)
        {
            Error = error;
        }

        public CANErrors Error { get; private set; }

        public short Length
        {
            get { return 0; }
        }

        /// <summary>
        /// Position, offset, length and project handle are constants, so messages of this kind
        /// differ only in what their error supplies.
        /// </summary>
        public long Position
        {
            get { return -1; }
        }

        public short PositionOffset
        {
            get { return 0; }
        }

        public Severity Severity
        {
            get { return Error.Severity; }
        }

        public Guid ObjectGuid
        {
            get { return Error.ObjectGuid; }
        }

        public string Text
        {
            get { return Error.Text; }
        }

        public int ProjectHandle
        {
            get { return -1; }
        }
    }

    [TypeGuid("{6C0E2A51-8F3B-4B7E-9D2A-3E5C1A7B9F40}")]
    public class CANbusMessageCategory : IMessageCategory
    {
        /// <summary>
        /// One shared instance serves as the category of every CANbus message.
        /// </summary>
        public static readonly CANbusMessageCategory Instance = new CANbusMessageCategory();

        public Icon Icon
        {
            get { return null; }
        }

        public string Text
        {
            get { return "CANbus"; }
        }
    }
}
