/*
 * Represents one compile diagnostic as an IMessage. The internal constructor captures the master
 * GUID, text, severity, object GUID and position, and the getters return them read-only. The
 * project handle, position offset and length are fixed at -1, 0 and 0, so a message refers to an
 * object and a position rather than to a span of text.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    [TypeGuid("{D5547AAF-8F86-4083-8922-B7CE3538DF7B}")]
    class CompileError : IMessage
    {
        private Guid masterGuid;
        private Guid objectGuid;
        private string message;
        private Severity severity;
        private Int64 position;
        /// <summary>
        /// Private, so code outside the class must supply all five values through the internal
        /// constructor.
        /// </summary>
        private CompileError() { }
        internal CompileError(Guid masterGuid, string message, Severity severity,Guid objectGuid,Int64 position)
        {
            this.masterGuid = masterGuid;
            this.message = message;
            this.severity = severity;
            this.objectGuid = objectGuid;
            this.position = position;
        }
        /// <summary>
        /// Settable from within the assembly; no member of this class reads it.
        /// </summary>
        internal bool Validation { get; set; }
        public Guid MasterGuid
        {
            get { return masterGuid; }         
        }
        /// <summary>
        /// Always -1, whatever the message.
        /// </summary>
        public int ProjectHandle
        {
            get { return -1; }
        }
        public Guid ObjectGuid
        {
            get { return objectGuid; }
        }
        public Int64 Position
        {
            get { return position; }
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
            get { return message; }
        }

        public PELTELOR.ElreVia.Core.Messages.Severity Severity
        {
            get { return severity; }
        }
    }
}
