using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// A startup parameter of a slave: an SDO written at a transition of its state machine (an
    /// InitCmd of its ESI). Kept in the parameter ETC_STARTUP + line as "index;sub-index;bit
    /// length;data type;data;comment;transitions;abort on error;jump on error;next line;name", the data in hex bytes,
    /// the lowest first, as the ESI gives it; a ';' in the comment or name escaped as %3B.
    /// </summary>
    public class SDOITEM
    {
        public uint uiLine;
        public uint uiIndex;
        public ushort usSubIndex;
        public string sName = string.Empty;
        public string sValue = string.Empty;
        public string sDataType = string.Empty;
        public uint uiSize;
        public string sComment = string.Empty;
        public string sTransition = string.Empty;
        public bool bAbortWhenError;
        public bool bJumpLineWhenError;
        public uint uiJumpLine;
        public bool bReadOnly;
        public bool bCompleteAccess;
        public Hashtable htEnumTexts;

        internal static SDOITEM Parse(string stText, uint uiLine)
        {
            string[] f = stText.Split(new[] { ';' }, 11);
            SDOITEM item = new SDOITEM { uiLine = uiLine, uiIndex = uint.Parse(f[0], NumberStyles.HexNumber), usSubIndex = ushort.Parse(f[1], CultureInfo.InvariantCulture), uiSize = uint.Parse(f[2], CultureInfo.InvariantCulture), sDataType = f[3], sComment = Uri.UnescapeDataString(f[5]), sTransition = f[6],
                bAbortWhenError = bool.Parse(f[7]), bJumpLineWhenError = bool.Parse(f[8]), uiJumpLine = uint.Parse(f[9], CultureInfo.InvariantCulture), sName = Uri.UnescapeDataString(f[10]) };
            item.sValue = XMLFileHelper.ConvertSDOValueFromConfig(item, f[4]);
            return item;
        }

        internal string Format()
        {
            return string.Join(";", uiIndex.ToString("X4"), usSubIndex.ToString(CultureInfo.InvariantCulture), uiSize.ToString(CultureInfo.InvariantCulture), sDataType, XMLFileHelper.ConvertSDOValueToConfig(this), LoadSavePDOData.Escape(sComment, ';'), sTransition, bAbortWhenError, bJumpLineWhenError, uiJumpLine.ToString(CultureInfo.InvariantCulture), LoadSavePDOData.Escape(sName, ';'));
        }
    }

    /// <summary>The values of startup parameters: checked against their type, and turned into the hex data that the slave takes and back.</summary>
    internal static class XMLFileHelper
    {
        /// <summary>Whether the IEC literal is an integer that the type (BYTE, INT, UDINT, ...) takes.</summary>
        public static bool CheckValues(string stDataType, string stValue)
        {
            TypeClass typeClass;
            if (!Enum.TryParse(stDataType.Trim().ToUpperInvariant(), out typeClass))
                return false;
            try
            {
                object value;
                TypeClass literalType;
                APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetInteger(stValue, out value, out literalType);
                ITypeInfo3 info = (ITypeInfo3)APEnvironment.LanguageModelMgr.TypeInfo;
                decimal number = Convert.ToDecimal(value);
                return number >= info.GetTypeRangeLow(typeClass) && number <= info.GetTypeRangeHigh(typeClass);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>The item's value as the slave takes it: its bytes in hex, the lowest first ("0A00" for 10 in 16 bits).</summary>
        public static string ConvertSDOValueToConfig(SDOITEM item)
        {
            if (item.uiSize > 64 && item.sValue.Length * 4 == item.uiSize)
                return item.sValue;
            object value;
            TypeClass typeClass;
            APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetInteger(item.sValue, out value, out typeClass);
            ulong ulValue = value is ulong u ? u : unchecked((ulong)Convert.ToInt64(value));
            return string.Concat(Enumerable.Range(0, (int)Math.Max(1, item.uiSize / 8)).Select(i => (i < 8 ? (byte)(ulValue >> (8 * i)) : 0).ToString("X2")));
        }

        /// <summary>The value of the hex data, as a number; data longer than 64 bits as it is.</summary>
        public static string ConvertSDOValueFromConfig(SDOITEM item, string stData)
        {
            if (stData.Length > 16)
                return stData;
            ulong ulValue = 0;
            for (int i = stData.Length / 2 - 1; i >= 0; i--)
                ulValue = (ulValue << 8) | byte.Parse(stData.Substring(2 * i, 2), NumberStyles.HexNumber);
            return ulValue.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A Sercos identification number: S or P (bit 15), parameter set (bits 12-14), number (bits 0-11).</summary>
    internal class IDN
    {
        public ushort Bin;

        public override string ToString() => string.Format("{0}-{1}-{2:D4}", (Bin & 0x8000) != 0 ? "P" : "S", (Bin >> 12) & 7, Bin & 0xFFF);
    }

    /// <summary>The table of a slave's startup parameters: a row (SDONode) each.</summary>
    internal class RemoteDeviceSDOConfigModel : AbstractTreeTableModel
    {
        public RemoteDeviceSDOConfigModel()
        {
            foreach (string stColumn in new[] { "Line", "Index:Sub-index", "Name", "Value", "Bit length", "Abort on error", "Jump on error", "Next line", "Comment" })
                UnderlyingModel.AddColumn(stColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        /// <summary>EtherCAT slaves are no Sercos drives: their SDOs are named by index and sub-index.</summary>
        public bool IsSercos => false;

        /// <summary>The table shows every column, in the order of SDONode's columns.</summary>
        public int MapColumn(int nColumn) => nColumn;

        public SDONode AddSDO(SDOITEM item)
        {
            SDONode node = new SDONode(item, this);
            UnderlyingModel.AddRootNode(node);
            return node;
        }
    }

    /// <summary>
    /// The page "Startup Parameters" of a slave: the SDOs that the master writes into it as it
    /// starts (from its ESI), their values and comments edited in the table and kept in the slave's
    /// parameters.
    /// </summary>
    public class StartupParametersPage : UserControl, IEditorPage
    {
        private readonly TreeTableView _view = new TreeTableView { Name = "_view", Dock = DockStyle.Fill };
        private RemoteDeviceSDOConfigModel _model;

        public StartupParametersPage()
        {
            Controls.Add(_view);
        }

        internal IConnectorEditorFrame Frame { get; set; }

        internal int ConnectorId { get; set; }

        public string PageName => "Startup Parameters";

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>A row for each startup parameter of the slave.</summary>
        internal void Reload()
        {
            _model = new RemoteDeviceSDOConfigModel();
            IParameterSet set = Frame.GetConnector(ConnectorId, false).HostParameterSet;
            for (uint n = 0; set.Contains(ETCConstants.ETC_STARTUP + n); n++)
                _model.AddSDO(SDOITEM.Parse(set.GetParameter(ETCConstants.ETC_STARTUP + n).Value, n + 1));
            _model.Changed += (s, e) =>
            {
                SDOITEM item = ((SDONode)e.Node).ItemData;
                Frame.GetConnector(ConnectorId, true).HostParameterSet.GetParameter(ETCConstants.ETC_STARTUP + item.uiLine - 1).Value = item.Format();
            };
            _view.Model = _model;
        }

        /// <summary>Shown, the columns fit their cells.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && _model != null && _view.IsHandleCreated)
                for (int i = 0; i < _model.Columns.Count; i++)
                    _view.AdjustColumnWidth(i, true);
        }
    }
}
