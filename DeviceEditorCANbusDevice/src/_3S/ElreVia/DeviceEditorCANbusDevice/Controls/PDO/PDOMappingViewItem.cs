/*
 * Builds the list rows that show a PDO and the objects mapped into it. A PDOViewItem renders one
 * PDO as its index and name, its COB-ID, its length in bits, a tooltip with transmission type and
 * timing, and a checkbox for the enabled state. It also creates one PDOMappingViewItem child per
 * mapping entry. Each child keeps a reference to its parent row so it can read the parent PDO's
 * owner. Both row kinds report read-only when set explicitly or when the PDO is owned by the IO
 * range, and then draw their text in the system gray.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
    public class PDOMappingViewItem : ExtendedListViewChildItem
    {
        private PDOMappingEntry _mapping = null;
        private PDOViewItem _parent = null;
        private bool _bReadonly = false;

        /// <summary>
        /// Fills three columns from the mapping. The first is the mapped object's name, or a fixed
        /// placeholder when MappedObj is null. The second is index and subindex in 16# hex, e.g.
        /// index 0x6000 with subindex 1 shows as 16#6000:16#01. The third is the bit size.
        /// </summary>
        public PDOMappingViewItem(PDOViewItem parent, PDOMappingEntry mapping):base()
        {
            _parent = parent;
            _mapping = mapping;
            
            // Name
            if (mapping.MappedObj != null)
                Text = mapping.MappedObj.ParameterName;
            else
                Text = "Unknown object";

            // Mapped index
            SubItems.Add("16#" + mapping.uiMappedIndex.ToString("X")
                + ":16#" + mapping.byMappedSubIdx.ToString("X2"));

            // Bit size
            SubItems.Add("" + mapping.byBitSize);
        }

        public PDOMappingEntry Mapping
        {
            get { return _mapping; }
        }

        public PDOViewItem Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// The setter only stores the explicit flag, so assigning false still leaves rows of
        /// IO-range-owned PDOs read-only.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return (_bReadonly == true || this._parent.pdo.eOwner == ObjectOwner.IORange ); 
            }
            set
            {
                _bReadonly = value;
            }
        }

        /// <summary>
        /// Mapping rows use regular weight, while PDO rows use bold, which sets the two apart.
        /// </summary>
        public override bool GetCustomFontStyle(int iColumn, out FontStyle fontstyle)
        {
            fontstyle = FontStyle.Regular;
            return false;
        }

        /// <summary>
        /// Read-only rows, whether explicit or IO-range owned, are grayed; all others keep the base
        /// brush.
        /// </summary>
        public override Brush GetCustomTextBrush(int iColumn)
        {
            if (ReadOnly)
                return SystemBrushes.GrayText;
            else
                return base.GetCustomTextBrush(iColumn);
        }
    }

    public class PDOViewItem : ExtendedListViewItem
    {
        private bool _bReadonly = false;
        private List<PDOMappingViewItem> _MappingItems = null;
        private PDOObject _pdo = null;

        /// <summary>
        /// uiNodeId only affects the displayed COB-ID, and only when that COB-ID is marked as a
        /// formula.
        /// </summary>
        public PDOViewItem(PDOObject pdo,uint uiNodeId)
        {
            ILanguageModelConverter convert =
                ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetConverterToIEC(true, true, DisplayMode.LanguageModelLongDisplay);
            _pdo = pdo;

            Text = "16#" + _pdo.uiIndex.ToString("X") + ": " + _pdo.ComObjName;

            // COB-ID
            uint dwCOBID = _pdo.COBID.uiCOBID;
            // A formula COB-ID is stored as a base value to which the node id is added, e.g. base
            // 0x180 with node 5 gives 0x185.
            if (_pdo.COBID.bIsFormula)
            {
                dwCOBID += uiNodeId;
            }

            // Keeps the low 27 bits and drops the top five, so 0x80000185 is displayed as 16#185.
            dwCOBID = dwCOBID & 0x07FFFFFF;

            string sCOB = "16#" + dwCOBID.ToString("X");
            // For formula COB-IDs the formula text follows the computed value in parentheses.
            if (_pdo.COBID.bIsFormula)
            {
                sCOB += " (" + _pdo.COBID.SimpleFormula + ")";
            }
            SubItems.Add(sCOB);

            // Data length [Bit]
            SubItems.Add((_pdo.uiByteSize * 8).ToString());

            string TransType = string.Empty;
            // Values 0, 254 and 255 have fixed texts. For 252, a TPDO gets its own text and an
            // RPDO the cyclic-synchronous format. For 253, a TPDO gets its own text and an RPDO
            // reuses the 254 text. Any other value, e.g. 10, is shown through the
            // cyclic-synchronous format with the number filled in.
            switch (_pdo.byTransmissionType)
            {
                case 0:
                    TransType = Strings.TransmissionType0;
                    break;
                case 252:
                    if (pdo.Type == EditorPages.PDOType.TPDO)
                        TransType = Strings.TransmissionType252;
                    else
                        TransType = string.Format(Strings.TransmissionType_CyclicSynchronous, _pdo.byTransmissionType);
                    break;
                case 253:
                    if (pdo.Type == EditorPages.PDOType.TPDO)
                        TransType = Strings.TransmissionType253;
                    else
                        TransType = Strings.TransmissionType254;
                    break;
                case 254:
                    TransType = Strings.TransmissionType254;
                    break;
                case 255:
                    TransType = Strings.TransmissionType255;
                    break;
                default:
                    TransType = string.Format(Strings.TransmissionType_CyclicSynchronous, _pdo.byTransmissionType);
                    break;
            }

            // Tooltip
            this.ToolTipText = string.Format(Strings.PDOToolTip,
                "16#" + dwCOBID.ToString("X"),
                    TransType,
                    _pdo.uiEventTime,
                    (pdo.uiInhibitTime * 100));

            // CheckBox
            Checked = _pdo.COBID.bEnabled;

            // Mapping entries
            _MappingItems = new List<PDOMappingViewItem>();

            // The list is created before this check, so MappingItems is an empty list, not null,
            // when the PDO has no mappings.
            if (_pdo.lMappings.Count > 0)
            {
                foreach (PDOMappingEntry item in _pdo.lMappings)
                {
                    _MappingItems.Add(new PDOMappingViewItem(this, item));
                }
            }
        }

        /// <summary>
        /// Returns the live list built in the constructor, in the same order as the PDO's mappings.
        /// </summary>
        public List<PDOMappingViewItem> MappingItems
        {
            get { return _MappingItems; }
        }

        public PDOObject pdo
        {
            get { return _pdo; }
        }

        /// <summary>
        /// Same rule as for mapping rows: explicit flag or IO-range ownership of this PDO.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return (_bReadonly == true || this.pdo.eOwner == ObjectOwner.IORange );
            }
            set
            {
                _bReadonly = value;
            }
        }

        public override bool GetCustomFontStyle(int iColumn, out FontStyle fontstyle)
        {
            fontstyle = FontStyle.Bold;
            return false;
        }

        public override Brush GetCustomTextBrush(int iColumn)
        {
            if (ReadOnly)
                return SystemBrushes.GrayText;
            else
                return base.GetCustomTextBrush(iColumn);
        }
    }
}
