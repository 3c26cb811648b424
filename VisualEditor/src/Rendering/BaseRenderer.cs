using System;
using System.Drawing;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>What the renderers of the visual editor share: the visualisation they paint and its target display.</summary>
    public abstract class BaseRenderer
    {
        /// <summary>The size that the target frame marks when the device names no display size.</summary>
        protected static readonly Size DEFAULT_TARGET_SIZE = new Size(800, 600);

        protected int _projectHandle;
        protected Guid _objectGuid;

        /// <summary>Draws the device's picture around the display; null: the device has none (no device of the tree has one).</summary>
        internal DeviceImageRenderer _deviceImageRenderer;

        protected bool _bDetermineTargetDisplaySize = true;
        protected Brush _brushTargetFrame;
        private Size _targetDisplaySize;

        public int ProjectHandle => _projectHandle;

        public virtual Guid ObjectGuid
        {
            get { return _objectGuid; }
            set { _objectGuid = value; }
        }

        public abstract Size Size { get; }

        public abstract void Paint(Graphics g);

        public abstract void ClearToBackground(Rectangle rect);

        public abstract void AddInvalidRect(Rectangle rect);

        public abstract void ClipRect(Rectangle rect);

        public abstract void UnClipRect(Rectangle rect);

        internal abstract bool ShowDeviceImage(DeviceImageRenderer deviceImageRenderer);

        /// <summary>
        /// The display size of the target, determined again after InvalidateTargetDisplaySize: the
        /// picture of the device's display when it has one, else none (Size.Empty).
        /// </summary>
        protected Size CachedTargetDisplaySize()
        {
            if (_bDetermineTargetDisplaySize)
            {
                _targetDisplaySize = _deviceImageRenderer != null ? _deviceImageRenderer.DisplaySize : Size.Empty;
                _bDetermineTargetDisplaySize = false;
            }
            return _targetDisplaySize;
        }
    }

    /// <summary>The picture of a device around its display. No device in the tree has one, so nothing derives from it.</summary>
    internal abstract class DeviceImageRenderer
    {
        internal abstract Size DisplaySize { get; }

        internal abstract bool ShowDeviceImage(bool bOnline);

        internal abstract void DrawDeviceImageAndTransformOrigin(Graphics g, bool bOnline, bool bScaled, Rectangle rectScaled, Rectangle rectDisplay);

        internal abstract void SetClippingRegion(Graphics g, bool bOnline, bool bScaled, Rectangle rectScaled, Rectangle rectDisplay);
    }
}
