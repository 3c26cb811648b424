/*
 * Carries either the CodeMeter error code and text captured when it is constructed, or a plain
 * message paired with error code -1.
 */
using System;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Error reported by the CodeMeter API
    /// </summary>
    public class CodeMeterException : ApplicationException
    {
        private int _nErrorCode;
        private string _stErrorText;

        internal CodeMeterException(global::CodeMeter.Api api)
        {
            // Reads the API's last error, so it must be constructed right after the failing call.
            _nErrorCode = (int)api.CmGetLastErrorCode();
            _stErrorText = api.CmGetLastErrorText();
        }

        internal CodeMeterException(string stMessage)
        {
            _nErrorCode = -1;
            _stErrorText = stMessage;
        }

        /// <summary>
        /// Returns the captured text instead of the base exception message.
        /// </summary>
        public override string Message
        {
            get
            {
                return _stErrorText;
            }
        }

        public int ErrorCode
        {
            get
            {
                return _nErrorCode;
            }
        }
    }
}
