using System;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>A single-line IEC text editor that tells when its text changes.</summary>
    public interface ISingleLineIECTextEditor3 : ISingleLineIECTextEditor
    {
        event EventHandler TextChanged;
    }
}
