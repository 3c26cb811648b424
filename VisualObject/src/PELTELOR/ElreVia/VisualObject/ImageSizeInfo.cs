/*
 * An immutable value that pairs a Size with an isotropic flag; both are set only through the
 * constructor and read through internal properties. As a struct it is copied on assignment, and a
 * default instance has an empty size and Isotropic false.
 */
using System.Drawing;
using System.Xml.Schema;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ImagePoolObject;
using PELTELOR.ElreVia.Core.Export;
using System.Xml.Serialization;
using PELTELOR.ElreVia.Core.ProjectHandling;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    struct ImageSizeInfo
    {
        private Size _size;
        private bool _isotropic;
        public ImageSizeInfo(Size size, bool isotropic)
        {
            _size = size;
            _isotropic = isotropic;
        }

        internal Size Size
        {
            get { return _size; }
        }

        internal bool Isotropic
        {
            get { return _isotropic; }
        }
    }
}
