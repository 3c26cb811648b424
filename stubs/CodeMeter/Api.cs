// Stand-in for the dongle licensing runtime (its .NET wrapper): a runtime that runs but finds no
// dongle and holds no licence, always. Every access to a dongle, product or licence server fails
// with the runtime's last error; nothing is encrypted, signed or updated, and no key exists.
using System;
using System.Net;

namespace WibuCmNETWrapper
{
    /// <summary>What this stand-in is.</summary>
    public static class StandIn
    {
        public const string Description = "Dongle runtime stand-in: no dongle, no licence.";
    }
}

namespace CodeMeter
{
    public enum ErrorCodes : uint
    {
        CMERROR_NO_ERROR = 0,
        CMERROR_NO_DEVICE,
        CMERROR_ENTRY_NOT_FOUND,
        CMERROR_INVALID_HANDLE,
        CMERROR_NO_SERVER,
    }

    public enum CmAccessOption { CM_ACCESS_LOCAL, CM_ACCESS_LAN, CM_ACCESS_LOCAL_LAN }
    public enum CmGetBoxesOption { CM_GB_ALLPORTS }
    public enum CmGetBoxContentsOption { CM_GBC_ALLENTRIES, CM_GBC_BOX }
    public enum CmGetInfoOption { CM_GEI_BOXINFO, CM_GEI_ENTRYDATA }
    [Flags] public enum CmGetServersOption { CM_GS_IPADDR = 1, CM_GS_SEARCHLIST = 2 }
    public enum CmCryptOption
    {
        CM_CRYPT_AES_ENC_ECB, CM_CRYPT_AES_DEC_ECB, CM_CRYPT_AES_ENC_CFB, CM_CRYPT_AES_DEC_CFB,
        CM_CRYPT_AES_DIRECT_ADVANCED_ENCRYPT, CM_CRYPT_AES_DIRECT_ADVANCED_DECRYPT
    }
    public enum CmGetContextFileOption { CM_CONTEXT_ENTITLEMENT }
    public enum CmExecuteRemoteUpdateOption { CM_EXECUTE_LOCAL }
    public enum GlobalProgrammingOption { CM_GP_BOX_CONTROL }

    /// <summary>A handle of an access; the stand-in hands out only subsystem handles.</summary>
    public class HCMSysEntry { }

    public class CmBoxInfo
    {
        public ushort BoxMask;
        public uint SerialNumber;
    }

    public class CmBoxEntry
    {
        public uint FirmCode;
        public uint ProductCode;
    }

    /// <summary>One item of a licence entry: its kind and its bytes.</summary>
    public class CmEntryData
    {
        public enum Option { ProductName, Text, UnitCounter, ExpirationTime, ActivationTime, UsagePeriod, FeatureMap, NetworkAllowed }
        public Option Ctrl;
        public byte[] Data = new byte[0];
    }

    public class CmFas { }

    public class CmAccess
    {
        [Flags] public enum Option { CM_ACCESS_STATIONSHARE = 1, CM_ACCESS_FORCE = 2, CM_ACCESS_SUBSYSTEM = 4 }
        public Option Ctrl;
        public IPAddress IPv4Address;
        public uint FirmCode;
        public uint ProductCode;
        public uint FeatureCode;
        public CmBoxInfo BoxInfo = new CmBoxInfo();
    }

    public class CmBaseCrypt
    {
        [Flags] public enum Option { CM_CRYPT_CALCCRC = 1, CM_CRYPT_CHKCRC = 2 }
        public Option Ctrl;
        public uint EncryptionCode;
        public uint EncryptionCodeOptions;
        public uint FeatureCode;
        public uint Crc;
    }

    public class CmCrypt
    {
        public CmBaseCrypt BaseCrypt = new CmBaseCrypt();
    }

    public class CmCrypt2 : CmCrypt
    {
        public byte[] DirectAesKey;
        public byte[] InitKey;
    }

    public class CmCryptSim2 : CmCrypt2
    {
        public uint Ctrl;
        public uint FirmCode;
        public uint ProductCode;
    }

    public class CmAuthenticate
    {
        public enum Option { CM_AUTH_HIDDENDATA, CM_AUTH_SECRETDATA, CM_AUTH_SERIALKEY, CM_AUTH_BOXKEY, CM_AUTH_FIRMKEY }
        public Option Ctrl;
        public uint KeyExtType;
        public byte[] Digest;
    }

    public class CmAuthenticateW
    {
        public uint Ctrl;
        public byte[] Digest;
        public CmAuthenticateW(uint nCtrl, byte[] digest) { Ctrl = nCtrl; Digest = digest; }
    }

    public class CmBoxControl
    {
        public ushort IndicatorFlags;
    }

    public class CmProgramBoxControl
    {
        public enum Option { CM_PRGBOX_SET_INDICATORS }
        public Option Ctrl;
        public ushort IndicatorFlags;
        public uint Reserve;
    }

    /// <summary>The runtime's API: a local subsystem is reached, but no dongle, licence or server.</summary>
    public class Api
    {
        [ThreadStatic] private static ErrorCodes s_lastError;

        private static T Fail<T>(ErrorCodes code, T result)
        {
            s_lastError = code;
            return result;
        }

        public ErrorCodes CmGetLastErrorCode() => s_lastError;

        public string CmGetLastErrorText()
        {
            switch (s_lastError)
            {
                case ErrorCodes.CMERROR_NO_ERROR: return "No error.";
                case ErrorCodes.CMERROR_NO_DEVICE: return "No dongle was found.";
                case ErrorCodes.CMERROR_ENTRY_NOT_FOUND: return "No licence entry was found for the given firm and product code.";
                case ErrorCodes.CMERROR_NO_SERVER: return "No licence server was found on the network.";
                default: return "The handle is invalid: no dongle is accessed.";
            }
        }

        public HCMSysEntry CmAccess(CmAccessOption option, CmAccess access)
        {
            if ((access.Ctrl & global::CodeMeter.CmAccess.Option.CM_ACCESS_SUBSYSTEM) != 0)
            {
                if (option == CmAccessOption.CM_ACCESS_LAN)
                    return Fail(ErrorCodes.CMERROR_NO_SERVER, (HCMSysEntry)null);
                return Fail(ErrorCodes.CMERROR_NO_ERROR, new HCMSysEntry());
            }
            // A non-subsystem access never yields a handle here: with firm and product code both 0
            // the last error is CMERROR_NO_DEVICE, otherwise CMERROR_ENTRY_NOT_FOUND, where the
            // real runtime opens a handle when a dongle holds a matching licence entry.
            return Fail(access.FirmCode == 0 && access.ProductCode == 0 ? ErrorCodes.CMERROR_NO_DEVICE : ErrorCodes.CMERROR_ENTRY_NOT_FOUND, (HCMSysEntry)null);
        }

        public bool CmRelease(HCMSysEntry handle) => Fail(handle == null ? ErrorCodes.CMERROR_INVALID_HANDLE : ErrorCodes.CMERROR_NO_ERROR, handle != null);

        public CmBoxInfo[] CmGetBoxes(HCMSysEntry handle, CmGetBoxesOption option) => Fail(ErrorCodes.CMERROR_NO_DEVICE, new CmBoxInfo[0]);

        public CmBoxEntry[] CmGetBoxContents(HCMSysEntry handle, CmGetBoxContentsOption option, uint nFirmCode, CmBoxInfo box) => Fail(ErrorCodes.CMERROR_NO_DEVICE, new CmBoxEntry[0]);

        public object CmGetInfo(HCMSysEntry handle, CmGetInfoOption option) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, (object)null);

        public string[] CmGetServers(CmGetServersOption option) => Fail(ErrorCodes.CMERROR_NO_ERROR, new string[0]);

        public bool CmCrypt(HCMSysEntry handle, CmCryptOption option, CmCrypt config, byte[] data) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);

        public bool CmCrypt2(HCMSysEntry handle, CmCryptOption option, CmCrypt2 config, byte[] data) => Fail(ErrorCodes.CMERROR_NO_DEVICE, false);

        public bool CmCryptSim2(HCMSysEntry handle, CmCryptOption option, CmCryptSim2 config, byte[] data) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);

        public bool CmGetRemoteContext(HCMSysEntry handle, string stFileName, CmGetContextFileOption option, uint[] firmCodes) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);

        public bool CmGetRemoteContextBuffer(HCMSysEntry handle, CmGetContextFileOption option, uint[] firmCodes, out string stContext)
        {
            stContext = null;
            return Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);
        }

        public bool CmSetRemoteUpdate(HCMSysEntry handle, string stFileName) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);

        public bool CmExecuteRemoteUpdate(HCMSysEntry handle, CmExecuteRemoteUpdateOption option, string stUpdate, string stPassword, out CmFas[] results)
        {
            results = new CmFas[0];
            return Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);
        }

        public void CmProgram(HCMSysEntry handle, GlobalProgrammingOption option, byte[] data) => Fail(ErrorCodes.CMERROR_INVALID_HANDLE, 0);

        /// <summary>The digest is computed here (SHA-256); it needs no dongle.</summary>
        public bool CmCalculateDigest(byte[] data, CmAuthenticate auth)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
                auth.Digest = sha.ComputeHash(data);
            return Fail(ErrorCodes.CMERROR_NO_ERROR, true);
        }

        public bool CmCalculateSignature(HCMSysEntry handle, CmAuthenticate auth, out byte[] signature)
        {
            signature = null;
            return Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);
        }

        public bool CmGetPublicKey(HCMSysEntry handle, CmAuthenticate auth, out byte[] publicKey)
        {
            publicKey = null;
            return Fail(ErrorCodes.CMERROR_INVALID_HANDLE, false);
        }
    }

    /// <summary>The runtime's plain functions (length-counted buffers, 0 for failure).</summary>
    public static class CmW
    {
        public static uint CmCalculateDigest(byte[] data, uint nDataLength, byte[] digest, uint nDigestLength)
        {
            if (data == null || digest == null || nDigestLength < 32)
                return 0;
            using (var sha = System.Security.Cryptography.SHA256.Create())
                Array.Copy(sha.ComputeHash(data, 0, (int)nDataLength), digest, 32);
            return 32;
        }

        /// <summary>Validating a signature needs the runtime's key scheme, which the stand-in does not hold: never valid.</summary>
        public static uint CmValidateSignature(CmAuthenticateW auth, byte[] signature, uint nSignatureLength, byte[] publicKey, uint nPublicKeyLength) => 0;
    }
}

namespace CodeMeter.Managing
{
    /// <summary>Turns a programming structure into the bytes that the runtime takes.</summary>
    public static class Serializer
    {
        public static byte[] ToByteArray(object structure)
        {
            var box = structure as global::CodeMeter.CmProgramBoxControl;
            if (box == null)
                return new byte[0];
            return new[] { (byte)box.Ctrl, (byte)box.IndicatorFlags, (byte)(box.IndicatorFlags >> 8) };
        }
    }
}
