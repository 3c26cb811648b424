using System;
using System.Drawing;

using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors
{
	/// <summary>
	/// Base class for all messages, which occur in the user interface or during a Build.
	/// </summary>
	public abstract class CANErrorBase : ICANError
	{
		#region member

        /// <summary>
        /// Set once in the constructor and only read afterwards.
        /// </summary>
        private int _ProjectHandle;
        private Guid _objectGuid;
        #endregion 

        #region abstract methods
        /// <summary>
        /// See <see cref="IMessage"/>
        /// </summary>
        public abstract Severity Severity { get; }

        /// <summary>
        /// See <see cref="IMessage"/>
        /// </summary>
        public abstract string Text { get; }
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CANErrorBase"/> class.
        /// </summary>
        /// <param name="nProjectHandle">the project where the message was found</param>
        /// <param name="objectGuid">the device, which has been associated with the message</param>
        protected CANErrorBase(int nProjectHandle, Guid objectGuid)
        {
            _ProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the project handle.
        /// </summary>
        /// <value>The project handle.</value>
        public int ProjectHandle
        {
            get { return _ProjectHandle; }
        }

        /// <summary>
        /// Gets the object GUID for which this message was created.
        /// </summary>
        /// <value>The object GUID for which this message was created.</value>
        public Guid ObjectGuid
        {
            get { return _objectGuid; }
        }

        /// <summary>
        /// Gets the language model string for this message.
        /// </summary>
        /// <value>The language model.</value>
        public string LanguageModel
        {
            get
            {
                string strDescription = this.Text;
                string strLm = string.Empty;

                string strSeverity;

                // Maps the severity to the keyword used in the language model entries. Any other
                // severity gives an empty keyword.
                switch( this.Severity )
                {
                case Severity.Error :
                    strSeverity = "error";
                    break;
                case Severity.Warning :
                    strSeverity = "warning";
                    break;
                case Severity.Information:
                    strSeverity = "info";
                    break;
                default :
                    strSeverity = string.Empty;
                    break;
                }
                // The device and page position entries are written only for messages bound to a
                // device. With an empty GUID only the two severity entries remain.
                if(ObjectGuid != Guid.Empty) 
                {
                    // LM handling to become able to select the message with the device
                    strLm = string.Format("{{messageguid '{0}'}}\n", ObjectGuid);
                    // LM handling to become able to select the message in a specific page
                    strLm += string.Format( "{{p {0} }}\n", Position);
                }
                // The description is written twice with the same keyword, once tagged
                // show_precompile and once show_compile. For a warning without a device the result
                // is "{warning '<text>' show_precompile}" and "{warning '<text>' show_compile}".
                // Only the last line ends with "\n\r".
                strLm += string.Format("{{{0} '{1}' show_precompile}}\n", strSeverity, strDescription);
                strLm += string.Format("{{{0} '{1}' show_compile}}\n\r", strSeverity, strDescription);

                return strLm;
            }
        }

        /// <summary>
        /// Gets the position of the message be displayed.
        /// </summary>
        /// <value>The position.</value>
        public virtual long Position
        {
            // Zero unless overridden. The PDO and OD messages return an encoded editor page
            // position here, and LanguageModel writes it into the p entry.
            get { return 0; }
        }

        /// <summary>
        /// Gets the position offset.
        /// </summary>
        /// <value>The position offset.</value>
        public virtual short PositionOffset
        {
            get { return 0; }
        }

        /// <summary>
        /// Gets the length of the message range which was mark in the editor.
        /// </summary>
        /// <value>The length.</value>
        public virtual short Length
        {
            get { return 0; }
        }

        /// <summary>
        /// The icon of the message
        /// </summary>
        /// <value>The icon.</value>
        public Icon Icon
        {
            // Not virtual, so no derived message has an icon.
            get { return null; }
        }

        /// <summary>
        /// Gets the message number.
        /// </summary>
        /// <value>The number.</value>
        public virtual uint? Number 
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the prefix.
        /// </summary>
        /// <value>The prefix.</value>
        public virtual string Prefix
        {
            get { return null; }
        }


        /// <summary>
        /// Gets the details handler.
        /// </summary>
        /// <value>The details handler.</value>
        public virtual MessageDetailsHandler DetailsHandler
        {
                get { return null; }
        }

        /// <summary>
        /// Gets the details handler data.
        /// </summary>
        /// <value>The details handler data.</value>
        public virtual object DetailsHandlerData
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the color of the message box font.
        /// </summary>
        /// <value>The color of the font.</value>
        public virtual Color FontColor
        {
            get
            {
                // Color.Empty means the message sets no font colour of its own.
                return System.Drawing.Color.Empty;
            }
        }
 
        #endregion
    }
}
