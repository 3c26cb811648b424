using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event parameter class for section changed events.
    /// </summary>
    public class ParameterSectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The section is stored as given and may be null.
        /// </summary>
        public ParameterSectionChangedEventArgs(IParameterSection3 section)
        {
            _section = section;
        }

        /// <summary>The changed section.</summary>
        public IParameterSection3 Section
        {
            get { return _section; }
        }

        private IParameterSection3 _section;
    }
}
