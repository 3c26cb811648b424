/*
 * Represents one slave found by a scan as a row of the scan tree table. Column 0 shows the address
 * the slave is to get, columns 1 to 4 show its IO and ID codes in hex, and column 5 shows an icon
 * and text comparing the scanned configuration with the slave already configured at the same
 * address in the controller. The pending address lives in NewAddress, which starts at the scanned
 * address and is changed by AddressCellEditor.
 */
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    internal class ASiSlaveNode : AbstractTreeNode
    {
        private SlaveConfig _config;
        private ScanDialogController controller;
        private byte _newAddress;

        /// <summary>
        /// Blank bitmaps are the fallback; the static constructor replaces three of them and keeps
        /// the blanks if loading the icons throws.
        /// </summary>
        private static Image _emptyImage = new Bitmap(16, 16);
        private static Image _newImage = new Bitmap(16, 16);
        private static Image _okImage = new Bitmap(16, 16);
        private static Image _errorImage = new Bitmap(16, 16);

        internal SlaveConfig Config
        {
            get { return _config; }
            set { this._config = value; }
        }

        public byte NewAddress
        {
            get { return _newAddress; }
            set { _newAddress = value; }
        }

        public ASiSlaveNode(SlaveConfig config, ScanDialogController controller, ITreeTableModel treeTableModel, ITreeTableNode parent)
            : base(treeTableModel, parent)
        {
            _config = config;
            _newAddress = config.Address;
            this.controller = controller;
        }

        public override object GetValue(int nColumnIndex)
        {
            // X1 sets a minimum of one hex digit, so 10 prints as 0xA and 31 as 0x1F.
            string hex = "0x{0:X1}";
            switch (nColumnIndex)
            {
                // A zero address prints as "0" rather than going through the parser's formatter.
                case (0): if (NewAddress != 0) return ASiAddressParser.Format(NewAddress); else return "0";
                case (1): return string.Format(hex, _config.IoCode);
                case (2): return string.Format(hex, _config.IdCode0);
                case (3): return string.Format(hex, _config.IdCode1);
                case (4): return string.Format(hex, _config.IdCode2);
                case (5): return CheckStatus();
                default:
                    return string.Empty;
            }
        }


        static ASiSlaveNode()
        {
            try
            {
                _newImage = Icons.Module_New.ToBitmap();
                _okImage = Icons.Module_Ok.ToBitmap();
                _errorImage = Icons.Module_Error.ToBitmap();
            }
            catch (System.Exception)
            {
            }
        }

        private IconLabelTreeTableViewCellData CheckStatus()
        {
            SlaveConfig slave = null;
            // The lookup uses the scanned Config.Address, not NewAddress, so changing the target
            // address does not change the status.
            controller.ExistingSlaves.TryGetValue(Config.Address, out slave);

            Image img = _emptyImage;
            string stDescription = string.Empty;

            if (slave == null)
            {
                img = _newImage;
                stDescription = Strings.moduleNew;
            }
            else
            {
                // If a slave exists at that address, a matching configuration gives the OK icon
                // with its DeviceID and a differing one gives the mismatch icon; no slave there
                // means a new module.
                if (slave.IsAsiConfigEqual(Config))
                {
                    string deviceid = slave.DeviceID;
                    img = _okImage;
                    stDescription = string.Format(Strings.moduleOk, deviceid);
                }
                else
                {
                    img = _errorImage;
                    stDescription = Strings.moduleMismatch;
                }
            }
            return new IconLabelTreeTableViewCellData(img, stDescription);
        }

        public override bool IsEditable(int nColumnIndex)
        {
            return nColumnIndex == 0;    // only the first column is editable
        }

        public override void SetValue(int nColumnIndex, object value)
        {
            // The parsed address is discarded, because NewAddress is already set by the editor as
            // the text changes; this only raises the model's change event for this row after a
            // zero or valid address.
            if (nColumnIndex == 0)
            {
                byte newAddress;
                if (ASiAddressParser.CheckZero(value as string) || 
                    ASiAddressParser.TryParseAddress(value as string, out newAddress))
                {
                    TreeTableModelEventArgs args = new TreeTableModelEventArgs(
                        Parent, Parent.GetIndex(this), this);
                    _model.RaiseChanged(args);
                }
            }
        }
    }
}
