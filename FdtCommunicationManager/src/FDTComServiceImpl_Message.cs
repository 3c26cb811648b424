using System.Drawing;

using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Definition of the ElreVia message category for FDT communication
    /// </summary>
    [TypeGuid("{EC8DA22B-67ED-4569-9748-F88074D8F5FF}")]
    public class FdtCommunicationMessageCategory 
        : IMessageCategory
    {
        /// <summary>
        /// Singleton
        /// </summary>
        public static readonly FdtCommunicationMessageCategory Singleton = new FdtCommunicationMessageCategory();

        /// <summary>
        /// gets the message icon
        /// </summary>
        public Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// gets the message text
        /// </summary>
        public string Text
        {
            get { return "FDT Communication"; }
        }        
    }

    /// <summary>
    /// A message with a method name and the serialized parameters of the method,
    /// capsulates the interface data, whicht reached the ElreVia processor
    /// </summary>
    public class FdtCommunicationMessage
        : IMessage
    {     
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="stMethod">name of method</param>
        /// <param name="methodParams">parameters of methods</param>
        internal FdtCommunicationMessage(string stMethod, params string[] methodParams)
        {
            _stMethod = stMethod;
            _methodParams = methodParams;
            // Without an explicit severity the message is only logged internally.
            _severity = Severity.LogInternal;
        }
  
        /// <summary>
        /// ctor for messages with a custom severity
        /// </summary>
        /// <param name="stMethod">name of method</param>
        /// <param name="methodParams">parameters of methods</param>
        /// <param name="severity">message severity</param>
        internal FdtCommunicationMessage(string stMethod, string[] methodParams, Severity severity)
        {
            _stMethod = stMethod;
            _methodParams = methodParams;
            _severity = severity;
        }

        #region IMessage

        /// <summary>
        /// gets the message length in byte
        /// </summary>
        public short Length
        {
            // Messages carry no source location; the fixed values below stand in for that position
            // data.
            get { return 0; }
        }

        /// <summary>
        /// returns the objectguid of the object to identify the referenced object
        /// </summary>
        public System.Guid ObjectGuid
        {
            get { return System.Guid.Empty; }
        }

        /// <summary>
        /// gets the position of the warning in the object (idx in ST textfidle)
        /// </summary>
        public long Position
        {
            // A position of -1 marks that the message refers to no location in any object.
            get { return -1; }
        }

        /// <summary>
        /// gets the position in a boolean eqation
        /// </summary>
        public short PositionOffset
        {
            get { return -1; }
        }

        /// <summary>
        /// gets the Id of the referenced project
        /// </summary>
        public int ProjectHandle
        {
            get { return -1; }
        }

        /// <summary>
        /// gets or sets the message severity
        /// </summary>
        public Severity Severity
        {
            get { return _severity; }
            set { _severity = value; }
        }
        /// <summary>
        /// gets the message text
        /// </summary>
        public string Text
        {
            // Renders as method(a, b); a null parameter array makes string.Join throw when the
            // text is read.
            get { return string.Format("{0}({1})", _stMethod, string.Join(", ", _methodParams) ); }
        }
        #endregion

#pragma warning disable 169
        /// <summary>
        /// remote method name
        /// </summary>
        private string _stMethod;

        /// <summary>
        /// arguments
        /// </summary>
        private string[] _methodParams;

        /// <summary>
        /// severity
        /// </summary>
        Severity _severity;
#pragma warning restore 169
    }
}
