/*
 * Serves as the base of CAN errors. It holds the project handle and object GUID given at
 * construction and leaves Severity and Text to subclasses. It gives neutral defaults for position,
 * length, number, prefix, details and colour. LanguageModel turns the severity and text into
 * brace-delimited lines, adding GUID and position lines only when a GUID is set.
 */
using PELTELOR.ElreVia.Core.Messages;
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors
{
    public abstract class CANErrorBase : ICANError
    {
        /// <summary>
        /// Both fields are set only by the constructor.
        /// </summary>
        private Guid _objectGuid;
        private int _ProjectHandle;

        protected CANErrorBase(int nProjectHandle, Guid objectGuid)
        {
            this._ProjectHandle = nProjectHandle;
            this._objectGuid = objectGuid;
        }

        public abstract Severity Severity { get; }

        public int ProjectHandle
        {
            get
            {
                return _ProjectHandle;
            }
        }

        public Guid ObjectGuid
        {
            get
            {
                return _objectGuid;
            }
        }

        /// <summary>
        /// Builds message text in the language-model format. The GUID and position lines are added
        /// only when an object GUID is set.
        /// </summary>
        public string LanguageModel
        {
            get
            {
                string stMessage = this.Text;
                string stLanguageModel = "";
                string stContext;

                // Information, Warning and Error map to info, warning and error. Any other
                // severity gives an empty context word.
                switch (Severity)
                {
                    case Severity.Information:
                        stContext = "info";
                        break;

                    case Severity.Warning:
                        stContext = "warning";
                        break;

                    case Severity.Error:
                        stContext = "error";
                        break;

                    default:
                        stContext = string.Empty;
                        break;
                }

                // For example, Warning with the text x and no GUID gives "{warning 'x'
                // show_precompile}" and "{warning 'x' show_compile}", each ending its line.
                if (_objectGuid != Guid.Empty)
                {
                    stLanguageModel += string.Format("{{messageguid '{0}'}}\n", _objectGuid);
                    // The position line uses Position, which is 0 unless a subclass overrides it.
                    stLanguageModel += string.Format("{{p {0} }}\n", Position);
                }

                // The message text is inserted unescaped, so a quote in the text ends the literal
                // early.
                stLanguageModel += string.Format("{{{0} '{1}' show_precompile}}\n", stContext, stMessage);
                // The second line repeats the same text for the compile stage and ends in "\n\r"
                // rather than "\n".
                stLanguageModel += string.Format("{{{0} '{1}' show_compile}}\n\r", stContext, stMessage);

                return stLanguageModel;
            }
        }

        public abstract String Text { get; }
        public virtual long Position { get { return 0; } }
        public virtual short PositionOffset { get { return 0; } }

        public virtual short Length { get { return 0; } }

        /// <summary>
        /// Icon always returns null and cannot be overridden.
        /// </summary>
        public Icon Icon { get { return null; } }

        public virtual uint? Number { get { return null; } }

        public virtual string Prefix { get { return null; } }

        public virtual MessageDetailsHandler DetailsHandler { get { return null; } }

        public virtual object DetailsHandlerData { get { return null; } }

        /// <summary>
        /// Color.Empty is the default, with no colour set.
        /// </summary>
        public virtual Color FontColor
        {
            get { return Color.Empty; }
        }
    }
}
