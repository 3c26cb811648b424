/*
 * Opens a handle to one firm-code and product-code entry, locally or on a network server. The
 * handle is used to sign data with a key held in the dongle and to read the matching public key,
 * while a static method checks signatures without any handle. EAuthKey selects the key, and
 * TranslateAuthKey maps it to the API option; Dispose or the finalizer releases the handle.
 */
using System;

using CodeMeter;

namespace PELTELOR.ElreVia.CodeMeter
{
	/// <summary>
	/// Represents an access to a PELTELOR protected area
	/// </summary>
	public class CodeMeterProductItem : IDisposable
	{
		public const UInt32 FIRM_CODE_3S_LICENSING = 101597;

		/// <summary>
		/// This class has its own API instance, so its last-error state is separate from the other
		/// classes'.
		/// </summary>
		private static global::CodeMeter.Api s_api = new global::CodeMeter.Api();

		public enum EAuthKey
		{
			HiddenData,
			SecretData,
			SerialKey,
			BoxKey,
			FirmKey
		};

		private HCMSysEntry _handle;

        public CodeMeterProductItem(UInt32 nFirmCode, UInt32 nProductCode, bool bForce = false)
        {
			CmAccess acc = new CmAccess();
			acc.Ctrl = CmAccess.Option.CM_ACCESS_STATIONSHARE;
            acc.FirmCode = nFirmCode;
			acc.ProductCode = nProductCode;

			// Tries local and LAN access, retries with force only when bForce is set, and throws
			// from the constructor if both attempts fail.
			_handle = s_api.CmAccess (CmAccessOption.CM_ACCESS_LOCAL_LAN, acc);
			if (_handle == null) {
				if (bForce) {
					acc.Ctrl = acc.Ctrl | CmAccess.Option.CM_ACCESS_FORCE;
					_handle = s_api.CmAccess (CmAccessOption.CM_ACCESS_LOCAL_LAN, acc);
				}
			}
			if (_handle == null) {
				throw new CodeMeterException (s_api);
			}
        }

		/// <summary>
		/// Release the product item handle
		/// </summary>
		public void Dispose()
		{
			// The null check stops Dispose and the finalizer from releasing the handle twice.
			if (_handle != null) {
				s_api.CmRelease (_handle);
				_handle = null;
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Release the product item handle
		/// </summary>
		~CodeMeterProductItem()
        {
			if (_handle != null) {
				s_api.CmRelease (_handle);
				_handle = null;
			}
        }

		public byte[] Sign (EAuthKey key, UInt32 nKeyIndex, byte[] data)
		{
			if (data == null) {
				throw new ArgumentNullException ("data");
			}
	
			// First computes the digest of data into auth, then asks the entry to sign that digest
			// with the chosen key; nKeyIndex is passed as KeyExtType.
			var authOption = TranslateAuthKey (key);
			var auth = new CmAuthenticate ();
			auth.Ctrl = authOption;
			auth.KeyExtType = nKeyIndex;
			if (!s_api.CmCalculateDigest (data, auth)) {
				throw new CodeMeterException (s_api);
			}
			byte[] signature;
			if (!s_api.CmCalculateSignature (_handle, auth, out signature)) {
				throw new CodeMeterException (s_api);
			}
			return signature;
		}

		public static bool ValidateSignature (byte[] data, byte[] signature, byte[] pubKey)
		{
			if (data == null) {
				throw new ArgumentNullException ("data");
			}
			if (signature == null) {
				throw new ArgumentNullException ("signature");
			}
			if (pubKey == null) {
				throw new ArgumentNullException ("pubKey");
			}

			// The digest goes into a 32-byte buffer, and a return value of 0 means the digest
			// calculation failed.
			var digest = new byte[32];
			var ret = CmW.CmCalculateDigest (data, (UInt32)(data!=null?data.Length:0), digest, (UInt32)(digest!=null?digest.Length:0));
			if (ret == 0) {
				throw new CodeMeterException (s_api);
			}

			CmAuthenticateW auth = new CmAuthenticateW (0, digest);
			ret = CmW.CmValidateSignature (auth, signature, (UInt32)(signature!=null?signature.Length:0), pubKey, (UInt32)(pubKey!=null?pubKey.Length:0));
			// Only a return value of 1 counts as a valid signature; any other value gives false
			// rather than an exception.
			return ret == 1;
		}

		public byte[] GetPublicKey (EAuthKey key)
		{
			var authOption = TranslateAuthKey (key);
			var auth = new CmAuthenticate ();
			auth.Ctrl = authOption;
			byte[] pubKey;
			if (!s_api.CmGetPublicKey(_handle, auth, out pubKey)) {
				throw new CodeMeterException (s_api);
			}
			return pubKey;
		}

		private static CmAuthenticate.Option TranslateAuthKey (EAuthKey key)
		{
			CmAuthenticate.Option authOption;
			switch(key) {
			case EAuthKey.HiddenData:
				authOption = CmAuthenticate.Option.CM_AUTH_HIDDENDATA;
				break;
			case EAuthKey.SecretData:
				authOption = CmAuthenticate.Option.CM_AUTH_SECRETDATA;
				break;
			case EAuthKey.SerialKey:
				authOption = CmAuthenticate.Option.CM_AUTH_SERIALKEY;
				break;
			case EAuthKey.BoxKey:
				authOption = CmAuthenticate.Option.CM_AUTH_BOXKEY;
				break;
			// FirmKey and any undefined enum value both map to the firm key.
			default:
				authOption = CmAuthenticate.Option.CM_AUTH_FIRMKEY;
				break;
			}
			return authOption;
		}
	}
}
