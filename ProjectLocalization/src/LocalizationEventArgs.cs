using System;

namespace PELTELOR.ElreVia.ProjectLocalization
{
    /// <summary>Asks the objects of a project for their localizable texts.</summary>
    public class LocalizationEventArgs : EventArgs
    {
    }
}
