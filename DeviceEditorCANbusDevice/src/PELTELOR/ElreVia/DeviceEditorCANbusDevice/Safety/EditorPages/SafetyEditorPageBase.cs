/*
 * Adds vertical tab appearance to the editor page base: a settable background color that starts as
 * Color.Empty, a settable marker color that starts as yellow, and tooltip text that is always
 * empty.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using System.Drawing;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.EditorPages
{
    /// <summary>
    /// EditorPage appearance for the Safety tabs
    /// </summary>
    public class SafetyEditorPageBase : EditorPageBase, IVerticalTabPageAppearance
    {
        private Color _BackgroundColor = Color.Empty;
        private Color _MarkerColor = Color.Yellow;


        #region IVerticalTabPageAppearance Members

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

        public string ToolTipText
        {
            get
            {
                // No tooltip is offered, and the property has no setter.
                return string.Empty;
            }
        }
        #endregion
    }
}
