/*
 * Wraps a text and a severity as a message that is tied to no project, object or source location.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CAMObject
{
    public class CAMMessage : IMessage
    {
        string _stMessage;
        Severity _severity;

        public CAMMessage(string stMessage, Severity severity)
        {
            this._stMessage = stMessage;
            this._severity = severity;
        }
        
        #region IMessage Members

        /// <summary>
        /// The location members return fixed values: -1 for the project handle and position, zero
        /// for offset and length, and a default-constructed Guid. Only Text and Severity carry
        /// information.
        /// </summary>
        public int ProjectHandle
        {
            get { return -1; }
        }

        public Guid ObjectGuid
        {
            get { return new Guid(); }
        }

        public long Position
        {
            get { return -1; }
        }

        public short PositionOffset
        {
            get { return 0; }
        }

        public short Length
        {
            get { return 0; }
        }

        public string Text
        {
            get { return this._stMessage; }
        }

        public Severity Severity
        {
            get { return this._severity; }
        }

        #endregion
    }
}
