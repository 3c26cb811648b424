/*
 * Immutable record of one converter message: a severity, its text and a tooltip, all fixed at
 * construction and exposed only through read-only properties.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    public class ConverterMessage
    {
        private DeviceDescriptionMessageSeverity m_severity;
        private string m_stMessage;
        private string m_stTooltip;

        /// <summary>
        /// Stores the arguments as given; null strings are not checked.
        /// </summary>
        public ConverterMessage(DeviceDescriptionMessageSeverity severity, string stMessage, string stTooltip)
        {
            m_severity = severity;
            m_stMessage = stMessage;
            m_stTooltip = stTooltip;
        }

        public DeviceDescriptionMessageSeverity Severity { get { return m_severity; } }
        public string Message { get { return m_stMessage; } }
        public string Tooltip { get { return m_stTooltip; } }
    }//ConverterMessage
}
