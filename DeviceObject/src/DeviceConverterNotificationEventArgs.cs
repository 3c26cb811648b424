using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event arguments object for the Notification event of IDeviceConverterReporting.
    /// </summary>
    public class DeviceConverterNotificationEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given, so FileName and Message may be null.
        /// </summary>
        public DeviceConverterNotificationEventArgs(string stFileName, string stMessage)
        {
            _stFileName = stFileName;
            _stMessage = stMessage;
        }

        public string FileName
        {
            get { return _stFileName; }
        }

        public string Message
        {
            get { return _stMessage; }
        }

        /// <summary>
        /// Fields are assigned only in the constructor, so the arguments are fixed for their
        /// lifetime.
        /// </summary>
        private string _stFileName;
        private string _stMessage;
    }

    /// <summary>
    /// Notification event handler for IDeviceConverterReporting.
    /// </summary>
    public delegate void DeviceConverterNotificationHandler(object sender, DeviceConverterNotificationEventArgs e);
}
