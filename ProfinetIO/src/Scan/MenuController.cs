using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceScan;

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
    /// <summary>The network scan's tool bar in the scan dialog ("Show unnamed devices only"), with the scan's data.</summary>
    internal class MenuController : IDisposable
    {
        private ToolStrip _toolBar;
        private ToolStripButton _btUnnamedOnly;

        internal MenuController(int nProjectHandle, Guid rootGuid)
        {
            ScanData = new ScanData(nProjectHandle, rootGuid);
        }

        internal ScanData ScanData { get; }

        internal DevicePNIOScanFactory ScanFactory { get; set; }

        internal IScanDialogService DialogService { get; set; }

        /// <summary>Made anew where the dialog disposed the last one.</summary>
        internal ToolStrip ToolBar
        {
            get
            {
                if (_toolBar == null || _toolBar.IsDisposed)
                {
                    _btUnnamedOnly = new ToolStripButton(Strings.ShowUnnamedOnly) { CheckOnClick = true, Checked = _btUnnamedOnly?.Checked ?? false };
                    _toolBar = new ToolStrip(_btUnnamedOnly);
                }
                return _toolBar;
            }
        }

        /// <summary>Only devices without a station name are listed.</summary>
        internal bool ShowUnnnamedOnly => _btUnnamedOnly?.Checked ?? false;

        public void Dispose()
        {
            _toolBar?.Dispose();
        }
    }
}
