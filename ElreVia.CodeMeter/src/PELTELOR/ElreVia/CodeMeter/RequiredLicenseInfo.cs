using System;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// A licence that a caller of the licence-manager dialog needs: shown as missing unless a
    /// present licence of the same firm and product code stands beside it.
    /// </summary>
    public class RequiredLicenseInfo : ILicenseInfo2
    {
        public RequiredLicenseInfo(uint nFirmCode, uint nProductCode, string stName, string stDescription, bool bAllowNetwork)
        {
            FirmCode = nFirmCode;
            ProductCode = nProductCode;
            Name = stName;
            Description = stDescription;
            AllowNetwork = bAllowNetwork;
        }

        public uint FirmCode { get; }
        public uint ProductCode { get; }
        public string Name { get; }
        public string Description { get; }
        public string Company => string.Empty;
        public string ActivationUrl => null;
        public string ActivationMail => null;
        public uint UnitCounter => 0;
        public uint UsagePeriod => 0;
        public uint FeatureMap => 0;
        public DateTime ActivationTime => DateTime.MinValue;
        public DateTime ExpirationTime => DateTime.MinValue;
        public LicenseState State => LicenseState.Missing;
        public bool IsAPLicense => false;
        public bool AllowNetwork { get; }

        public bool GetQuantity(out uint nQuantity, out string stAddition)
        {
            nQuantity = 0;
            stAddition = string.Empty;
            return false;
        }
    }
}
