/*
 * Adds vertical tab marker settings to the CAN editor page. The background color starts empty and
 * the marker color starts yellow; both can be set. The tooltip is always an empty string.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorCANbus.EditorPages
{
    public class CANSafetyEditorPageBase : CANEditorPageBase, IVerticalTabPageAppearance
    {
        #region IVerticalTabPageAppearance
        private Color _BackgroundColor = Color.Empty;
        /// <summary>
        /// Background color of Marker, default is Empty.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return _BackgroundColor;
            }
            set
            {
                _BackgroundColor = value;
            }
        }
        private Color _MarkerColor = Color.Yellow;
        /// <summary>
        /// Notification Color of Marker, default is Yellow.
        /// </summary>
        public Color MarkerColor
        {
            get
            {
                return _MarkerColor;
            }
            set
            {
                _MarkerColor = value;
            }
        }
        /// <summary>
        /// The tooltip is fixed and has no setter.
        /// </summary>
        public string ToolTipText
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
