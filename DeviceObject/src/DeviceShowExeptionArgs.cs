/*
 * Event data carrying an exception message for a list of objects in a project; all values are
 * read-only except Cancel, which handlers may set.
 */
using System;
using System.Collections;

namespace PELTELOR.ElreVia.DeviceObject
{
    public class DeviceShowExeptionArgs : EventArgs
    {
        public DeviceShowExeptionArgs(int nProjectHandle, ArrayList objects, string stExceptionMessage)
        {
            _nProjectHandle = nProjectHandle;
            _objects = objects;
            _stExceptionMessage = stExceptionMessage;
        }

        public int ProjectHandle
        {
            get { return _nProjectHandle; }
        }

        public ArrayList Objects
        {
            get { return _objects; }
        }

        public string ExceptionMessage
        {
            get { return _stExceptionMessage; }
        }

        /// <summary>
        /// Starts false; this class only stores what handlers set, and any use of it lies with the
        /// code that raises the event.
        /// </summary>
        public bool Cancel
        {
            get { return _bCancel; }
            set { _bCancel = value; }
        }

        private int _nProjectHandle;
        private ArrayList _objects;
	    private bool _bCancel;
	    private string _stExceptionMessage;

    }
}
