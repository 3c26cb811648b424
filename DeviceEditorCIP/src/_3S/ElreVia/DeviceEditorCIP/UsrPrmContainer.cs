/*
 * Holds the current and the default data images of user parameters, each keyed by an int and
 * holding raw bytes, together with the show-raw-value display flag. SetToDefault replaces the
 * current image with the default one.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    internal class UsrPrmContainer : IUsrPrmContainer
    {
        Dictionary<int, byte[]> _dataImage;
        Dictionary<int, byte[]> _default;
        bool _showRawValue;

        public UsrPrmContainer(Dictionary<int, byte[]> dataImage, Dictionary<int, byte[]> defDataImage, bool showRawValue)
        {
            _dataImage = dataImage;
            _default = defDataImage;
            _showRawValue = showRawValue;
        }

        public Dictionary<int, byte[]> DataImage
        {
            get { return _dataImage; }
            set { _dataImage = value; }
        }

        public Dictionary<int, byte[]> DefDataImage
        {
            get { return _default; }
            set { _default = value; }
        }

        public void SetToDefault()
        {
            // Only the reference is assigned, not a copy. Afterwards DataImage and DefDataImage
            // are the same dictionary, so byte arrays changed through one are seen through the
            // other.
            _dataImage = _default;
        }

        public bool ShowRawValue
        {
            get { return _showRawValue; }
            set { _showRawValue = value; }
        }
    }
}
