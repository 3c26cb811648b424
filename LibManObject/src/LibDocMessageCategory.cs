using System;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Category used for messages which occur in connection with the 
    /// library documentation scripting engine 
    /// </summary>
    /// <seealso cref="LibDocMessageCategory"/>
    [TypeGuid("{263CF0A0-8037-40F6-A48C-F9C8B38FFD6F}")]
    public class LibDocMessageCategory : IMessageCategory
    {
        #region IMessageCategory Members

        /// <summary>
        /// Gets the categoryname as localizable text.
        /// </summary>
        /// <value>The category text.</value>
        public String Text
        {
            get
            {
                // The text is looked up on every read, so it follows the resource language active
                // at that moment rather than at construction.
                return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "DocScriptingMessageCategory");
            }
        }

        /// <summary>
        /// Gets the icon which should be used to represent the category.
        /// </summary>
        /// <value>The icon representing the category.</value>
        public System.Drawing.Icon Icon
        {
            get
            {
                // The category supplies no icon of its own.
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// A message tied to a project and an object, but not to a place inside the object's text.
    /// </summary>
    public class LibDocMessage : IMessage
    {
        private string _stText;
        private Severity _severity;
        private int _nProjectHandle;
        private Guid _objectGuid;

        /// <summary>
        /// Text and severity are kept exactly as given; nothing is localized or checked here.
        /// </summary>
        public LibDocMessage(Int32 nProjectHandle, Guid objectGuid,String stText, Severity severity)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            this._stText = stText;
            this._severity = severity;
        }

        #region IMessage Members

        public int ProjectHandle
        {
            get { return _nProjectHandle; }
        }

        public Guid ObjectGuid
        {
            get { return _objectGuid; }
        }

        public long Position
        {
            // -1 together with a zero offset and length marks the message as referring to the
            // object as a whole.
            get { return -1; }
        }

        public Int16 PositionOffset
        {
            get { return 0; }
        }

        public Int16 Length
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the message's text.
        /// </summary>
        /// <value>the message's text.</value>
        public string Text
        {
            get { return _stText; }
        }

        /// <summary>
        /// Gets the message's severity.
        /// </summary>
        /// <value>The message's severity.</value>
        public Severity Severity
        {
            get { return _severity; }
        }
        #endregion
    }
}
