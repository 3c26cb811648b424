namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;

    /// <summary>
    /// An FDT operation that failed; the message is the text the user sees.
    /// </summary>
    public class FdtException : Exception
    {
        public FdtException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
