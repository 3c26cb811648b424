/*
 * Plain IMessage that carries a text and a severity and can optionally be tied to an object GUID.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    public class ASiMessage : IMessage
    {
        private string _stMessage;
        private Severity _severity;
        /// <summary>
        /// Stays Guid.Empty unless the three-argument constructor is used.
        /// </summary>
        private Guid _objectGuid = Guid.Empty;

        public ASiMessage(string stMessage, Severity severity)
        {
            _stMessage = stMessage;
            _severity = severity;
        }
        
        public ASiMessage(string stMessage, Severity severity, Guid objectGuid)
        {
            _stMessage = stMessage;
            _severity = severity;
            _objectGuid = objectGuid;
        }
        
        #region IMessage Members
        
        /// <summary>
        /// The location data is fixed: ProjectHandle is always -1, and Position, PositionOffset and
        /// Length are always 0, whichever constructor was used.
        /// </summary>
        public int ProjectHandle
        {
            get { return -1; }
        }
	
        public Guid ObjectGuid
        {
            get { return _objectGuid; }
        }
        
        public long Position
        {
            get { return 0; }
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
            get { return _stMessage; }
        }
        
        public Severity Severity
        {
            get { return _severity; }
        }
        #endregion
    }
}
