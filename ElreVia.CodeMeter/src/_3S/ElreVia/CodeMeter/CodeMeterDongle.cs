/*
 * Wraps one CodeMeter dongle opened through a shared static API instance. Static factories open a
 * handle by serial number, box info, dongle ID, product code or feature code, and the private
 * constructor reads the box contents to find the dongle ID. The instance then uses that handle for
 * LED blinking, encryption with dongle codes, license listing, remote context creation and remote
 * update. Every failing API call becomes a CodeMeterException built from the API's last error, so
 * the exception must be created straight after the failing call. The handle is freed by Dispose,
 * Release or the finalizer, and the static Update method drives the whole remote-update round trip
 * with a web service.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

using CodeMeter;
using CodeMeter.Managing;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Represents a product item of a CodeMeter dongle
    /// </summary>
    public class CodeMeterDongle : IDisposable
    {
        /// <summary>
        /// SetLed writes these values into the two low indicator bits, and LED_BOTH (3) is
        /// LED_GREEN (1) combined with LED_RED (2).
        /// </summary>
        private const UInt32 LED_NONE = 0;
        private const UInt32 LED_GREEN = 1;
        private const UInt32 LED_RED = 2;
        private const uint LED_BOTH = 3;
        private const uint FIRM_CODE_3S_ACCESS_CONTROL = 101598;

        /// <summary>
        /// One API object is shared by all instances and all static helpers, so the last-error
        /// state read by CodeMeterException comes from whichever call on it ran last.
        /// </summary>
        private static global::CodeMeter.Api s_api = new global::CodeMeter.Api();

        /// <summary>
        /// Release sets this to null, so a second release does nothing.
        /// </summary>
        private global::CodeMeter.HCMSysEntry _handle;
        private global::CodeMeter.CmBoxInfo _boxInfo;

        /// <summary>
        /// Holds the product code of the dongle's access-control entry, or 0 when the box has none;
        /// CodeMeterDongleInfo.ID reports 0 as null.
        /// </summary>
        private UInt32 _nID;

        /// <summary>
        /// Private, so instances come only from the static factories, which pass in a handle they
        /// have already opened. The constructor scans this box's entries for the first one under
        /// FIRM_CODE_3S_ACCESS_CONTROL with a non-zero product code and keeps that product code as
        /// the ID. If the contents are null or no entry matches, _nID stays 0.
        /// </summary>
        private CodeMeterDongle(global::CodeMeter.HCMSysEntry handle, global::CodeMeter.CmBoxInfo boxInfo)
        {
            _handle = handle;
            _boxInfo = boxInfo;

            var carriers = s_api.CmGetBoxContents(_handle, CmGetBoxContentsOption.CM_GBC_BOX,
                                                    0, _boxInfo);
            if (carriers != null)
            {
                foreach (var car in carriers)
                {
                    if (car.FirmCode == FIRM_CODE_3S_ACCESS_CONTROL && car.ProductCode != 0)
                    {
                        _nID = car.ProductCode;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new representation based on the last known serial number
        /// </summary>
        /// <param name="stSerialNumber">The dongle serial number</param>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public static CodeMeterDongle CreateBySerialNumber(string stSerialNumber, bool bForce)
        {
            // Expects "mask-serial" as produced by CodeMeterDongleInfo.SerialNumber: "3-1234567"
            // gives box mask 3 and serial 1234567. Without a '-' parts[1] throws
            // IndexOutOfRangeException, non-numeric parts throw FormatException, and a mask above
            // 65535 throws OverflowException.
            string[] parts = stSerialNumber.Split('-');
            var boxMask = Convert.ToUInt16(parts[0]);
            var serialNumber = Convert.ToUInt32(parts[1]);

            var access = new CmAccess();
            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            access.BoxInfo.BoxMask = boxMask;
            access.BoxInfo.SerialNumber = serialNumber;

            // CM_ACCESS_LOCAL reaches only dongles attached to this machine.
            var handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
            // The force flag is added only on the retry, so a forced open happens only when bForce
            // is set and the plain station-share access has failed.
            if (handle == null)
            {
                if (bForce)
                {
                    access.Ctrl |= CmAccess.Option.CM_ACCESS_FORCE;
                    handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
                }
            }
            // Reached when both attempts failed, or when the first failed and bForce was off; the
            // exception reads the API's last error, so no other API call may come between the
            // failure and this throw.
            if (handle == null)
            {
                throw new CodeMeterException(s_api);
            }

            var boxInfo = (CmBoxInfo)s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_BOXINFO);

            return new CodeMeterDongle(handle, boxInfo);
        }

        /// <summary>
        /// Creates a new representation based on the supplied CmBoxInfo
        /// </summary>
        /// <param name="boxInfo">The dongle boxinfo</param>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        internal static CodeMeterDongle CreateByBoxInfo(CmBoxInfo boxInfo, bool bForce)
        {
            // Uses the same open, optional forced retry and throw sequence as
            // CreateBySerialNumber, but takes the mask and serial from the given box info.
            var access = new CmAccess();
            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            access.BoxInfo.BoxMask = boxInfo.BoxMask;
            access.BoxInfo.SerialNumber = boxInfo.SerialNumber;

            var handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
            if (handle == null)
            {
                if (bForce)
                {
                    access.Ctrl |= CmAccess.Option.CM_ACCESS_FORCE;
                    handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
                }
            }
            if (handle == null)
            {
                throw new CodeMeterException(s_api);
            }

            // The new instance gets the box info read back from the opened handle, not the
            // caller's object.
            var curBoxInfo = (CmBoxInfo)s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_BOXINFO);

            return new CodeMeterDongle(handle, curBoxInfo);
        }

        /// <summary>
        /// Creates a new representation based on the dongles ID
        /// </summary>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public static CodeMeterDongle CreateByID(string stID, bool bForce)
        {
            if (stID == null)
            {
                throw new ArgumentNullException("stId");
            }

            // Leading zeros are stripped, so "0042" becomes product code 42; this reverses the
            // four-digit padding in CodeMeterDongleInfo.ID.
            var nProductCode = Convert.ToUInt32(stID.TrimStart('0'));

            var access = new CmAccess();
            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            // Matches the dongle by the entry that has this product code under the access-control
            // firm code, which is the same entry whose product code the constructor stores as the
            // ID.
            access.FirmCode = FIRM_CODE_3S_ACCESS_CONTROL;
            access.ProductCode = nProductCode;

            // CM_ACCESS_LOCAL_LAN lets the ID match a dongle served over the network as well as a
            // local one.
            var handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL_LAN, access);
            if (handle == null)
            {
                if (bForce)
                {
                    access.Ctrl |= CmAccess.Option.CM_ACCESS_FORCE;
                    handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL_LAN, access);
                }
            }
            if (handle == null)
            {
                throw new CodeMeterException(s_api);
            }

            var boxInfo = (CmBoxInfo)s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_BOXINFO);

            return new CodeMeterDongle(handle, boxInfo);
        }

        /// <summary>
        /// Creates a new representation based on the presence of the given product code
        /// </summary>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public static CodeMeterDongle FindByProductCode(UInt32 nFirmCode, UInt32 nProductCode, bool bAllowNetwork = false, bool bForce = false)
        {
            var access = new CmAccess();
            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            access.FirmCode = nFirmCode;
            access.ProductCode = nProductCode;

            // bAllowNetwork chooses between LOCAL_LAN and LOCAL scope, and the retry below makes
            // the same choice.
            var handle = s_api.CmAccess(bAllowNetwork ? CmAccessOption.CM_ACCESS_LOCAL_LAN : CmAccessOption.CM_ACCESS_LOCAL, access);
            if (handle == null)
            {
                if (bForce)
                {
                    access.Ctrl |= CmAccess.Option.CM_ACCESS_FORCE;
                    handle = s_api.CmAccess(bAllowNetwork ? CmAccessOption.CM_ACCESS_LOCAL_LAN : CmAccessOption.CM_ACCESS_LOCAL, access);
                }
            }
            if (handle == null)
            {
                throw new CodeMeterException(s_api);
            }

            var boxInfo = (CmBoxInfo)s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_BOXINFO);

            return new CodeMeterDongle(handle, boxInfo);
        }

        /// <summary>
        /// Creates a new representation based on the presence of the given feature code
        /// </summary>
        /// <param name="bForce">If true: tries to access the system by resetting it</param>
        public static CodeMeterDongle FindByFeatureCode(UInt32 nFirmCode, UInt32 nProductCode, UInt32 uFeatureCode, bool bAllowNetwork = false, bool bForce = false)
        {
            var access = new CmAccess();
            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            access.FirmCode = nFirmCode;
            access.ProductCode = nProductCode;
            // The feature code narrows the match; apart from that the method works exactly like
            // FindByProductCode.
            access.FeatureCode = uFeatureCode; 

            var handle = s_api.CmAccess(bAllowNetwork ? CmAccessOption.CM_ACCESS_LOCAL_LAN : CmAccessOption.CM_ACCESS_LOCAL, access);
            if (handle == null)
            {
                if (bForce)
                {
                    access.Ctrl |= CmAccess.Option.CM_ACCESS_FORCE;
                    handle = s_api.CmAccess(bAllowNetwork ? CmAccessOption.CM_ACCESS_LOCAL_LAN : CmAccessOption.CM_ACCESS_LOCAL, access);
                }
            }
            if (handle == null)
            {
                throw new CodeMeterException(s_api);
            }
            var boxInfo = (CmBoxInfo)s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_BOXINFO);
            return new CodeMeterDongle(handle, boxInfo);
        }

        /// <summary>
        /// Release the dongle handle
        /// </summary>
        public void Dispose()
        {
            // The handle is already released, so the finalizer has nothing left to do.
            Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release the dongle handle
        /// </summary>
        public void Release()
        {
            // The null check makes release idempotent, so Dispose, Release and the finalizer can
            // all run without releasing the handle twice.
            if (_handle != null)
            {
                s_api.CmRelease(_handle);
                _handle = null;
            }
        }

		/// <summary>
		/// WARNING: gets called by the garbage collector in a separate thread!
		/// </summary>
		~CodeMeterDongle()
        {
            // Runs on the finalizer thread and touches only the handle.
            Release();
        }

        /// <summary>
        /// Blinks with the interface LED of this dongle
        /// </summary>
        public void Blink()
        {
			// Runs three cycles of red, both and green at 200 ms each, about 1.8 s in total, and
			// then switches the LED off. Because of the && short-circuit, no further SetLed calls
			// are made after the first failure, though the waits still run. A failure at any step
			// throws at the end using the API's last error.
			var bSuccess = true;
			for (int i = 0; i < 3; i++)
            {
				bSuccess = bSuccess && SetLed(LED_RED);
                Wait(200);
				bSuccess = bSuccess && SetLed(LED_BOTH);
				Wait(200);
				bSuccess = bSuccess && SetLed(LED_GREEN);
                Wait(200);
            }
			bSuccess = bSuccess && SetLed(LED_NONE);
			if (!bSuccess) {
				throw new CodeMeterException (s_api);
			}
        }

        /// <summary>
        /// Encrypt data using AES (user key)
        /// </summary>
        /// <param name="data">Input data for encryption. Will be overwritten by encrypted data.</param>
        /// <param name="key">Encryption key</param>
        /// <param name="iv">Initialization vector</param>
        public static bool EncryptAES(byte[] data, byte[] key, byte[] iv)
        {
            // Static and called with a null handle, so no dongle instance is needed. The data
            // array is encrypted in place, and the method returns true or throws; it never returns
            // false.
            var config = new CmCrypt2();
            config.DirectAesKey = key;
            config.InitKey = iv;
            var bOK = s_api.CmCrypt2(null, CmCryptOption.CM_CRYPT_AES_DIRECT_ADVANCED_ENCRYPT, config, data);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }
            return true;
        }

        /// <summary>
        /// Decrypt data using AES (user key)
        /// </summary>
        /// <param name="data">Input cipher text for decryption. Will be overwritten by decrypted data.</param>
        /// <param name="key">Decryption key</param>
        /// <param name="iv">Initialization vector</param>
        public static bool DecryptAES(byte[] data, byte[] key, byte[] iv)
        {
            // Mirrors EncryptAES in the decrypt direction: the data array is overwritten in place,
            // and the method returns true or throws.
            var config = new CmCrypt2();
            config.DirectAesKey = key;
            config.InitKey = iv;
            var bOK = s_api.CmCrypt2(null, CmCryptOption.CM_CRYPT_AES_DIRECT_ADVANCED_DECRYPT, config, data);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }
            return true;
        }

        /// <summary>
        /// Encrypt data using simple codes
        /// </summary>
        public byte[] EncryptSim(byte[] data, UInt32 uiFirmCode, UInt32 uiProductCode, UInt32 EncryptionCode, out UInt32 CRC)
        {
            CRC = 0;
            var config = new CmCryptSim2();
            config.Ctrl = 1;
            config.FirmCode = uiFirmCode;
            config.ProductCode = uiProductCode;

            // Simple protection
            config.BaseCrypt.Ctrl = CmBaseCrypt.Option.CM_CRYPT_CALCCRC;
            config.BaseCrypt.EncryptionCode = EncryptionCode;
            config.BaseCrypt.EncryptionCodeOptions = 0x20000000;
            config.BaseCrypt.FeatureCode = 0;

            // Set IV
            config.InitKey = new byte[16];

            // Encrypts a clone, so the caller's array is left unchanged.
            var bBigData = (byte[])data.Clone();

            var bOK = s_api.CmCryptSim2(_handle, CmCryptOption.CM_CRYPT_AES_ENC_ECB, config, bBigData);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }

            // The API fills in the CRC because CM_CRYPT_CALCCRC is set; it is handed back through
            // the out parameter, and the returned bytes carry no code or CRC header.
            CRC = config.BaseCrypt.Crc;

            return bBigData;
        }

        /// <summary>
        /// Decrypt data using simple codes
        /// </summary>
        public byte[] DecryptDirect(byte[] data)
        {
            // Reads a little-endian header: bytes 0 to 3 hold the encryption code and bytes 4 to 7
            // the CRC, so 78 56 34 12 gives 0x12345678. Input shorter than 8 bytes throws before
            // any API call.
            var nEncryptionCode = ((UInt32)data[0] | ((UInt32)data[1] << 8) | ((UInt32)data[2] << 16) | ((UInt32)data[3] << 24));
            var nCrc = ((UInt32)data[4] | ((UInt32)data[5] << 8) | ((UInt32)data[6] << 16) | ((UInt32)data[7] << 24));

            var decryptOptions = new CmCrypt2();
            // CM_CRYPT_CHKCRC makes the API check the decrypted data against the header CRC; a
            // mismatch comes back as a failed call and is thrown.
            decryptOptions.BaseCrypt.Ctrl = CmBaseCrypt.Option.CM_CRYPT_CHKCRC;
            decryptOptions.BaseCrypt.EncryptionCode = nEncryptionCode;
            decryptOptions.BaseCrypt.EncryptionCodeOptions = 0;
            decryptOptions.BaseCrypt.Crc = nCrc;

            // Only the payload after the 8-byte header is decrypted, into a new array, so the
            // result is 8 bytes shorter than the input.
            byte[] data2 = new byte[data.Length - 8];
            Array.Copy(data, 8, data2, 0, data2.Length);
            var bOK = s_api.CmCrypt2(_handle, CmCryptOption.CM_CRYPT_AES_DEC_ECB, decryptOptions, data2);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }
            return data2;
        }

        /// <summary>
        /// Encrypt data using codes from the dongle
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            // A fresh random encryption code is drawn for every call, so encrypting the same data
            // twice gives different output.
            byte[] codeBytes = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(codeBytes);
            }
            // Clearing the top bit keeps the code within 0 to 0x7FFFFFFF; for example, random
            // bytes FF FF FF FF give 0x7FFFFFFF.
            UInt32 nCode = BitConverter.ToUInt32(codeBytes, 0) & 0x7FFFFFFF;

            var encryptOptions = new CmCrypt();
            encryptOptions.BaseCrypt.Ctrl = CmBaseCrypt.Option.CM_CRYPT_CALCCRC;
            encryptOptions.BaseCrypt.EncryptionCode = nCode;
            encryptOptions.BaseCrypt.EncryptionCodeOptions = 0x20000000;

            byte[] data2 = (byte[])data.Clone();

            // Works on a clone in CFB mode, and the API computes the CRC into encryptOptions as a
            // side effect.
            var bOK = s_api.CmCrypt(_handle, CmCryptOption.CM_CRYPT_AES_ENC_CFB, encryptOptions, data2);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }

            // create result
            byte[] result = new byte[data2.Length + 8];
            // The result is the code as 4 little-endian bytes, then the CRC as 4 little-endian
            // bytes, then the ciphertext; Decrypt parses exactly this layout. For example, code
            // 0x12345678 is stored as 78 56 34 12.
            result[0] = (Byte)(nCode);
            result[1] = (Byte)(nCode >> 8);
            result[2] = (Byte)(nCode >> 16);
            result[3] = (Byte)(nCode >> 24);
            result[4] = (Byte)(encryptOptions.BaseCrypt.Crc);
            result[5] = (Byte)(encryptOptions.BaseCrypt.Crc >> 8);
            result[6] = (Byte)(encryptOptions.BaseCrypt.Crc >> 16);
            result[7] = (Byte)(encryptOptions.BaseCrypt.Crc >> 24);
            Array.Copy(data2, 0, result, 8, data2.Length);

            return result;
        }

        /// <summary>
        /// Decrypt data using codes from the dongle
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            // Parses the same 8-byte header that Encrypt writes, so data must be at least 8 bytes
            // long.
            var nEncryptionCode = ((UInt32)data[0] | ((UInt32)data[1] << 8) | ((UInt32)data[2] << 16) | ((UInt32)data[3] << 24));
            var nCrc = ((UInt32)data[4] | ((UInt32)data[5] << 8) | ((UInt32)data[6] << 16) | ((UInt32)data[7] << 24));

            var decryptOptions = new CmCrypt();
            decryptOptions.BaseCrypt.Ctrl = CmBaseCrypt.Option.CM_CRYPT_CHKCRC;
            decryptOptions.BaseCrypt.EncryptionCode = nEncryptionCode;
            // The code options and CFB mode match those used in Encrypt; decryption depends on
            // that match to recover the data and pass the CRC check.
            decryptOptions.BaseCrypt.EncryptionCodeOptions = 0x20000000;
            decryptOptions.BaseCrypt.Crc = nCrc;
            byte[] data2 = new byte[data.Length - 8];
            Array.Copy(data, 8, data2, 0, data2.Length);
            var bOK = s_api.CmCrypt(_handle, CmCryptOption.CM_CRYPT_AES_DEC_CFB, decryptOptions, data2);
            if (!bOK)
            {
                throw new CodeMeterException(s_api);
            }
            return data2;
        }

        /// <summary>
        /// Lists licenses on this dongle only. Each matching entry is opened with its own
        /// short-lived handle to read its entry data, and a license is marked invalid when only a
        /// forced access succeeds.
        /// </summary>
        public CodeMeterLicenseInfo[] GetLicenses(UInt32[] firmCodes)
        {
            List<CodeMeterLicenseInfo> licenses = new List<CodeMeterLicenseInfo>();

            // CM_GBC_BOX with the stored box info restricts the listing to this dongle's entries.
            var products = s_api.CmGetBoxContents(_handle, CmGetBoxContentsOption.CM_GBC_BOX, 0, _boxInfo);
            if (products != null)
            {
                foreach (var product in products)
                {
                    // Entries with product code 0 are never reported.
                    if (product.ProductCode == 0)
                        continue;

                    // A null firmCodes means no filter; otherwise the entry's firm code must
                    // appear in the array.
                    if (firmCodes == null || Array.IndexOf(firmCodes, product.FirmCode) >= 0)
                    {
                        bool bValid = true;
                        var access = new CmAccess();
                        access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
                        // Binding the access to _boxInfo keeps it on this dongle even if another
                        // box holds the same codes.
                        access.BoxInfo = _boxInfo;
                        access.FirmCode = product.FirmCode;
                        access.ProductCode = product.ProductCode;

                        var handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
                        // A failed plain access marks the license invalid, then retries with force
                        // so its entry data can still be read and reported.
                        if (handle == null)
                        {
                            bValid = false;
                            access.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE | CmAccess.Option.CM_ACCESS_FORCE;
                            handle = s_api.CmAccess(CmAccessOption.CM_ACCESS_LOCAL, access);
                        }

                        if (handle != null)
                        {
							// When the entry data is null the license is left out, but the handle
							// is released either way.
							var entryData = (CmEntryData[])s_api.CmGetInfo(handle, CmGetInfoOption.CM_GEI_ENTRYDATA);

							if (entryData != null)
                            {
                                CodeMeterLicenseInfo license = new CodeMeterLicenseInfo(product, entryData, bValid);
                                licenses.Add(license);
                            }
                            // Each per-entry handle is released before the next entry and is
                            // separate from _handle.
                            s_api.CmRelease(handle);
                        }
                    }
                }
            }
            return licenses.ToArray();
        }

        public void CreateContextFile(uint[] firmCodes, string stFileName)
        {
            // Writes the entitlement context for the given firm codes to a file through the dongle
            // handle; throws on failure.
            if (!s_api.CmGetRemoteContext(_handle, stFileName, CmGetContextFileOption.CM_CONTEXT_ENTITLEMENT, firmCodes)) {
				throw new CodeMeterException (s_api);
			}
        }

		internal bool InstallUpdateFile(string stFileName)
		{
			// Applies an update file to this dongle; returns true or throws, never false.
			if (!s_api.CmSetRemoteUpdate(_handle, stFileName))
			{
				throw new CodeMeterException(s_api);
			}
			return true;
		}

        internal string GetContext(uint[] firmCodes)
        {
            string stContext;
            // Returns the entitlement context as a string instead of a file; Update sends this
            // string to the web service.
            if (!s_api.CmGetRemoteContextBuffer(_handle, CmGetContextFileOption.CM_CONTEXT_ENTITLEMENT, firmCodes, out stContext))
            {
                throw new CodeMeterException(s_api);
            }
            return stContext;
        }

        internal bool ExecuteUpdate(string remoteUpdate)
        {
            CmFas[] fasResults;
            // Applies the update string to this dongle and ignores the per-item results; returns
            // true or throws, never false.
            if (!s_api.CmExecuteRemoteUpdate(_handle, CmExecuteRemoteUpdateOption.CM_EXECUTE_LOCAL, remoteUpdate, null, out fasResults))
            {
                throw new CodeMeterException(s_api);
            }
            return true;
        }

        public CodeMeterDongleInfo Info
        {
            get
            {
                // Builds a new snapshot on each call from the stored box info and ID, without
                // querying the dongle again.
                return new CodeMeterDongleInfo(_boxInfo, _nID);
            }
        }

        /// <summary>
        /// Busy-waits on the wall clock while pumping the Windows Forms message loop and raising
        /// Idle, so the UI keeps responding during Blink. Other UI event handlers may run inside
        /// the wait. For scale, 200 ms is 2,000,000 ticks.
        /// </summary>
        private void Wait(long nMilliseconds)
        {
            long nStart = DateTime.Now.Ticks; // get start time
			while ((DateTime.Now.Ticks - nStart) <= nMilliseconds * TimeSpan.TicksPerMillisecond) {
                // Prevent application from hanging
                Application.DoEvents();
                // Raise Idle callbacks
                Application.RaiseIdle(EventArgs.Empty);

            }
        }

        /// <summary>
        /// Clears the two low indicator bits of the control structure and ORs in nLed, so nLed = 3
        /// sets both bits. The return value of CmProgram is not used; success is judged only from
        /// the API's last error code.
        /// </summary>
        private bool SetLed(uint nLed)
        {
			var cmBox = new CmProgramBoxControl ();
			var oldCmBox = new CmBoxControl();
			cmBox.Ctrl = CmProgramBoxControl.Option.CM_PRGBOX_SET_INDICATORS;
			cmBox.IndicatorFlags = (ushort)((oldCmBox.IndicatorFlags & ~3) | (int)nLed);
			cmBox.Reserve = 0;

			s_api.CmProgram(_handle, GlobalProgrammingOption.CM_GP_BOX_CONTROL, Serializer.ToByteArray(cmBox));
			
			return s_api.CmGetLastErrorCode() == ErrorCodes.CMERROR_NO_ERROR;
        }

        /// <summary>
        /// Folds each byte into the hash with an xor and a multiply, then applies shift-and-add
        /// mixing steps. All steps use uint arithmetic that wraps modulo 2^32 in the default
        /// unchecked context. For empty data the result is the mix of the starting value alone.
        /// </summary>
        private static uint ComputeHash(byte[] data)
        {
            // FNV-1a hash
            uint hash = 2166136261;

            foreach (byte b in data)
            {
                hash = (hash ^ b) * 16777619;
            }
            // sound the avalanche
            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;

            return hash;
        }

        /// <summary>
        /// Performs the update of the dongle
        /// </summary>
        /// <param name="stTicketId">the Ticket-ID</param>
        /// <param name="url">Base URL for remote Update Service</param>
        /// <param name="firmCodes">Firm Codes of the update to provide</param>
        /// <param name="dongleInfo">The dongle to update</param>
        public static string Update(string stTicketId, string url, HashSet<uint> firmCodes, CodeMeterDongleInfo dongleInfo)
        {
            // Appends a fixed gateway path, so the caller passes only the service's base URL.
            url += "/gateways/getFirstLicense.php";

            // Holds the most recent failure; if it is still null at the end, every update
            // succeeded or firmCodes was empty.
            Exception exc = null;
            try
            {

                // Opens the dongle by serial number with force; an open failure lands in the outer
                // catch and is returned as text.
                using (var dongle = CodeMeterDongle.CreateBySerialNumber(dongleInfo.SerialNumber, true))
                {
                    // Tries the firm codes one at a time, in the set's enumeration order. The
                    // first successful update ends the loop, and a failed one moves on to the next
                    // firm code.
                    foreach (var firmCode in firmCodes)
                    {
                        try
                        {
                            var remoteContext = dongle.GetContext(new[] { firmCode });
                            var remoteUpdate = CodeMeterWeb.PerformUpdate(stTicketId, firmCode, remoteContext, url);
                            if (dongle.ExecuteUpdate(remoteUpdate))
                            {
                                // Clears any error left by an earlier firm code, because one
                                // success is enough.
                                exc = null;
                                break;
                            }
                            else
                            {
                                exc = new ApplicationException(string.Format(Properties.Resources.LicenseInstallationFailed, dongleInfo.DisplayName));
                            }
                        }
                        catch (Exception e)
                        {
                            // Overwrites earlier errors, so only the last failure is reported.
                            exc = e;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                exc = e;
            }

            if (exc != null )
            {
                // Errors are returned as text rather than thrown. For a WebException that carries
                // a response, the server's response body replaces the exception message.
                var result = exc.Message;
                if (exc is System.Net.WebException && ((System.Net.WebException)exc).Response != null)
                {
                    using (var reader = new System.IO.StreamReader(((System.Net.WebException)exc).Response.GetResponseStream()))
                    {
                        result = reader.ReadToEnd();
                    }
                }
                return result;
            }

            // An empty string signals success to the caller.
            return string.Empty;
        }
    }
}
