/*
 * Builds a read-only licence description from one box entry and the typed data records that the
 * CodeMeter runtime returns for it. The constructor copies firm and product code from the entry
 * and takes the state from the caller's bValid flag. It then walks the records and fills each
 * property from the record whose Ctrl option matches. Text, Number and Time decode the record
 * bytes as UTF-8 text, as a 32-bit unsigned value read with BitConverter, and as Unix seconds.
 */
using System;
using System.Text;
using CodeMeter;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// One licence entry of a dongle or licence server, read from the entry data that the runtime
    /// gives for it. A licence that could be reached only by force (in use elsewhere or not yet
    /// activated) is inactive.
    /// </summary>
    public class CodeMeterLicenseInfo : ILicenseInfo2
    {
        /// <summary>
        /// Set only when a UnitCounter record was read, so GetQuantity can tell a counter of zero
        /// from no counter at all.
        /// </summary>
        private readonly bool _bHasQuantity;

        internal CodeMeterLicenseInfo(CmBoxEntry entry, CmEntryData[] entryData, bool bValid)
        {
            FirmCode = entry.FirmCode;
            ProductCode = entry.ProductCode;
            State = bValid ? LicenseState.Active : LicenseState.Inactive;
            // Company is never filled from the records, so it always stays empty; Name and
            // Description stay empty when no matching record arrives.
            Name = Description = Company = string.Empty;
            // Records whose option is not in the switch are ignored; if an option occurs twice,
            // the later record wins.
            foreach (var data in entryData)
            {
                switch (data.Ctrl)
                {
                    case CmEntryData.Option.ProductName: Name = Text(data); break;
                    case CmEntryData.Option.Text: Description = Text(data); break;
                    case CmEntryData.Option.UnitCounter: UnitCounter = Number(data); _bHasQuantity = true; break;
                    case CmEntryData.Option.UsagePeriod: UsagePeriod = Number(data); break;
                    case CmEntryData.Option.FeatureMap: FeatureMap = Number(data); break;
                    case CmEntryData.Option.ActivationTime: ActivationTime = Time(data); break;
                    case CmEntryData.Option.ExpirationTime: ExpirationTime = Time(data); break;
                    case CmEntryData.Option.NetworkAllowed: AllowNetwork = Number(data) != 0; break;
                }
            }
        }

        /// <summary>
        /// Trailing NUL padding is cut after decoding, so the bytes 'A', 'B', 0, 0 give "AB".
        /// </summary>
        private static string Text(CmEntryData data) => Encoding.UTF8.GetString(data.Data).TrimEnd('\0');

        /// <summary>
        /// Records shorter than four bytes give 0; longer ones use only their first four bytes.
        /// </summary>
        private static uint Number(CmEntryData data) => data.Data.Length >= 4 ? BitConverter.ToUInt32(data.Data, 0) : 0;

        /// <summary>
        /// The number is read as seconds since the Unix epoch in UTC and converted to local time. A
        /// short record therefore gives the epoch in local time, while a missing record leaves the
        /// property at DateTime.MinValue.
        /// </summary>
        private static DateTime Time(CmEntryData data) => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Number(data)).ToLocalTime();

        public uint FirmCode { get; }
        public uint ProductCode { get; }
        public string Name { get; }
        public string Description { get; }
        public string Company { get; }
        /// <summary>
        /// No activation URL or mail is known for these licences, so both are always null.
        /// </summary>
        public string ActivationUrl => null;
        public string ActivationMail => null;
        public uint UnitCounter { get; }
        public uint UsagePeriod { get; }
        public uint FeatureMap { get; }
        public DateTime ActivationTime { get; }
        public DateTime ExpirationTime { get; }
        public LicenseState State { get; }
        public bool AllowNetwork { get; }

        /// <summary>A usage period is installed.</summary>
        public bool IsAPLicense => UsagePeriod != 0;

        /// <summary>
        /// Returns false when no UnitCounter record was read, and nQuantity is then 0; the addition
        /// is always empty.
        /// </summary>
        public bool GetQuantity(out uint nQuantity, out string stAddition)
        {
            nQuantity = UnitCounter;
            stAddition = string.Empty;
            return _bHasQuantity;
        }
    }
}
