/*
 * Adapts a licence to a read-only, childless tree-table row and formats its values as display
 * strings. Counts use the current culture, codes use the invariant culture, and the feature map is
 * shown as eight hex digits. An unset time becomes an empty string. The tree members describe a
 * leaf with one column, no children, no parent and no editing.
 */
using System;
using System.Globalization;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// A row of the licence list: its one column is the licence's name and state; the detail fields
    /// of the dialog read the texts of the licence.
    /// </summary>
    public class LicenseNode : ITreeTableNode
    {
        private readonly ILicenseInfo _license;

        public LicenseNode(ILicenseInfo license)
        {
            // A null licence is rejected here, so every property can dereference _license without
            // checks.
            _license = license ?? throw new ArgumentNullException(nameof(license));
        }

        public LicenseState State => _license.State;
        public string Name => _license.Name;
        public string Company => _license.Company;
        public string Description => _license.Description;
        public string UnitCounter => _license.UnitCounter.ToString(CultureInfo.CurrentCulture);
        public string UsagePeriod => _license.UsagePeriod.ToString(CultureInfo.CurrentCulture);
        /// <summary>
        /// For example, a feature map of 255 shows as 0x000000FF.
        /// </summary>
        public string FeatureMap => "0x" + _license.FeatureMap.ToString("X8", CultureInfo.InvariantCulture);
        public string ActivationTime => Time(_license.ActivationTime);
        public string ExpirationTime => Time(_license.ExpirationTime);
        public string FirmCode => _license.FirmCode.ToString(CultureInfo.InvariantCulture);
        public string ProductCode => _license.ProductCode.ToString(CultureInfo.InvariantCulture);

        public string Quantity
        {
            get
            {
                uint nQuantity;
                string stAddition;
                if (!_license.GetQuantity(out nQuantity, out stAddition))
                    return string.Empty;
                // Trim drops the trailing space when the addition is empty, so a quantity of 5
                // with "" gives "5".
                return (nQuantity.ToString(CultureInfo.CurrentCulture) + " " + stAddition).Trim();
            }
        }

        /// <summary>
        /// DateTime.MinValue, the default of a time that was never set, shows as an empty string.
        /// </summary>
        private static string Time(DateTime time) => time == DateTime.MinValue ? string.Empty : time.ToString(CultureInfo.CurrentCulture);

        public int ChildCount => 0;
        public bool HasChildren => false;
        public ITreeTableNode Parent => null;
        public ITreeTableNode GetChild(int nIndex) => throw new ArgumentOutOfRangeException(nameof(nIndex));
        public int GetIndex(ITreeTableNode node) => -1;
        /// <summary>
        /// Only column 0 exists. It shows the name with the state's enum name in parentheses, e.g.
        /// "Name (Active)".
        /// </summary>
        public object GetValue(int nColumnIndex) => nColumnIndex == 0 ? Name + " (" + State + ")" : throw new ArgumentOutOfRangeException(nameof(nColumnIndex));
        public bool IsEditable(int nColumnIndex) => false;
        /// <summary>
        /// Every edit throws, which matches IsEditable always returning false.
        /// </summary>
        public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");
        public void SwapChildren(int nIndex1, int nIndex2) => throw new ArgumentOutOfRangeException(nameof(nIndex1));
    }
}
