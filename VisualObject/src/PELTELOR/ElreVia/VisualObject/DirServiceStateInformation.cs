/*
 * Holds a directory function service given at construction and exposes it read-only through
 * DirService, so it can be handed on as a single state object.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualObject
{
    class DirServiceStateInformation
    {
        IDirectoryFunctionService _dirService;
        public DirServiceStateInformation(IDirectoryFunctionService dirService)
        {
            _dirService = dirService;

        }
        public IDirectoryFunctionService DirService
        { get { return _dirService; } }
    }
}
