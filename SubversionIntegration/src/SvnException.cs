/*
 * Wraps a message and optional inner exception with an integer error code; the shorter
 * constructors chain to the full one, and Clone builds a fresh instance from the same three
 * values.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.SubversionIntegration
{
    [ReleasedClass]
    public class SvnException : Exception
    {
        #region fields
        private readonly int _nErrorCode;
        #endregion

        #region constructors
        public SvnException(string stMessage, Exception innerException, int nErrorCode) : base(stMessage, innerException)
        {
            _nErrorCode = nErrorCode;
        }

        /// <summary>
        /// Without an explicit code, ErrorCode is 0.
        /// </summary>
        public SvnException(string stMessage, Exception innerException) : this(stMessage, innerException, 0)
        {
        }

        public SvnException(string stMessage) : this(stMessage, null)
        {
        }
        #endregion

        #region properties
        public int ErrorCode
        {
            get { return _nErrorCode; }
        }
        #endregion

        #region public
        /// <summary>
        /// The copy gets only message, inner exception and code, not other Exception state.
        /// </summary>
        public SvnException Clone()
        {
            return new SvnException(Message, InnerException, ErrorCode);
        }
        #endregion
    }
}
