using System;
using System.Globalization;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// A licence in a container of a controller, as the runtime's licence service lists it: firm and
    /// product code, state, name, vendor and the licence server that activates it. The runtime tells
    /// nothing of quantities or times.
    /// </summary>
    public class LicenseItem : ILicenseInfo
    {
        /// <summary>From a line of the runtime's list: "firm code, product code, state, name, company, activation URL", tab-separated.</summary>
        public LicenseItem(string stLine)
        {
            string[] fields = stLine.Split('\t');
            if (fields.Length < 4)
                throw new FormatException("The runtime's licence entry is incomplete: " + stLine);
            FirmCode = uint.Parse(fields[0], CultureInfo.InvariantCulture);
            ProductCode = uint.Parse(fields[1], CultureInfo.InvariantCulture);
            State = (LicenseState)Enum.Parse(typeof(LicenseState), fields[2], true);
            Name = fields[3];
            Company = fields.Length > 4 ? fields[4] : string.Empty;
            ActivationUrl = fields.Length > 5 ? fields[5] : string.Empty;
        }

        public uint FirmCode { get; }
        public uint ProductCode { get; }
        public LicenseState State { get; }
        public string Name { get; }
        public string Company { get; }
        public string ActivationUrl { get; }
        public string Description => Name;
        public string ActivationMail => string.Empty;
        public uint UnitCounter => 0;
        public uint UsagePeriod => 0;
        public uint FeatureMap => 0;
        public DateTime ActivationTime => DateTime.MinValue;
        public DateTime ExpirationTime => DateTime.MinValue;
        public bool IsAPLicense => false;

        public bool GetQuantity(out uint nQuantity, out string stAddition)
        {
            nQuantity = 0;
            stAddition = string.Empty;
            return false;
        }
    }
}
