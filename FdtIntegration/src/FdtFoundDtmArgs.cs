namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;

    /// <summary>
    /// A DTM that a catalogue update found.
    /// </summary>
    public class FdtFoundDtmArgs : EventArgs
    {
    }
}
