/*
 * Parameter event data that adds the section a parameter was in before a move, on top of the
 * connector id and parameter kept by ParameterEventArgs.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event parameter class for parametermoved event.
    /// </summary>
    public class ParameterMovedEventArgs : ParameterEventArgs
    {
        public ParameterMovedEventArgs(int idConnector, IParameter parameter, IParameterSection3 oldSection) :
            base(idConnector, parameter)
        {
            _oldSection = oldSection;
        }

        /// <summary>The former section.</summary>
        public IParameterSection3 OldSection
        {
            get { return _oldSection; }
        }

        private IParameterSection3 _oldSection;
    }
}
