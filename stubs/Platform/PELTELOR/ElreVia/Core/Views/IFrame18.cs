// Stand-in for the IDE platform: a main window that tells when another view comes to the front.
using System;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IFrame18 : IFrame7
    {
        event EventHandler ActiveViewChanged;
    }
}
