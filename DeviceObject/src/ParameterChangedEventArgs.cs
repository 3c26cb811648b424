namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event parameter class for parameterchanged event which takes the changed dataelement and the path to it as additional parameters.
    /// </summary>
    public class ParameterChangedEventArgs : ParameterEventArgs
    {
        /// <summary>
        /// Besides the owning parameter, this records which nested data element changed and where
        /// it sits.
        /// </summary>
        public ParameterChangedEventArgs(int idConnector, IParameter parameter, IDataElement dataelement, string[] path) :
            base(idConnector, parameter)
        {
            _dataelement = dataelement;
            // The array is stored, not copied, so a handler that modifies it changes what other
            // handlers see.
            _path = path;
        }

        /// <summary>The changed dataelement.</summary>
        public IDataElement DataElement
        {
            get { return _dataelement; }
        }

        /// <summary>Path to the changed dataelement. (Sort of index list)</summary>
        public string[] Path
        {
            get { return _path; }
        }

        private IDataElement _dataelement;
        private string[] _path;
    }
}
