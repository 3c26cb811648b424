using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>The dongle licence that a protected library needs.</summary>
    public interface ICodeMeterLibraryLicenseInfo
    {
        string LibraryDisplayName { get; }

        uint FirmCode { get; }

        uint ProductCode { get; }
    }

    /// <summary>A library's dongle licence that other firm codes may give as well.</summary>
    public interface ICodeMeterLibraryLicenseInfo2 : ICodeMeterLibraryLicenseInfo
    {
        IEnumerable<uint> AlternativeFirmCodes { get; }
    }

    /// <summary>The dongle licence of a protected library: firm and product code, with where to buy it.</summary>
    public class CodeMeterLibraryLicenseInfo : ICodeMeterLibraryLicenseInfo2
    {
        public CodeMeterLibraryLicenseInfo(string stLibraryDisplayName, uint firmCode, uint productCode, IEnumerable<uint> alternativeFirmCodes, string stVendor, string stShopUrl)
        {
            LibraryDisplayName = stLibraryDisplayName;
            FirmCode = firmCode;
            ProductCode = productCode;
            AlternativeFirmCodes = alternativeFirmCodes ?? new uint[0];
            Vendor = stVendor;
            ShopUrl = stShopUrl;
        }

        public string LibraryDisplayName { get; }

        public uint FirmCode { get; }

        public uint ProductCode { get; }

        public IEnumerable<uint> AlternativeFirmCodes { get; }

        public string Vendor { get; }

        public string ShopUrl { get; }
    }

    /// <summary>The OEM licence that a protected library needs (the OEM's licence provider decides).</summary>
    public class OEMLibraryLicenseInfo
    {
        public OEMLibraryLicenseInfo(string stLibraryDisplayName)
        {
            LibraryDisplayName = stLibraryDisplayName;
        }

        public string LibraryDisplayName { get; }
    }

    /// <summary>An OEM's licence provider for protected libraries: it encrypts and decrypts a library's key.</summary>
    public interface IOEMLibraryLicenseProvider
    {
        void EncryptLicensePassword(string stLibraryTitle, byte[] password, out byte[] encryptedPassword, out IDictionary<string, string> additionalEntries);

        byte[] DecryptLicensePassword(string stLibraryDisplayName, byte[] encryptedPassword, IDictionary<string, string> entries);
    }
}
