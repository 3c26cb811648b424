using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The strong name of a compiled library (older format): an RSA key pair whose public key is
	/// stored in the library, and RSA signatures (SHA-256) of the language model and parse trees.
	/// </summary>
	internal static class StrongName
	{
		/// <summary>The signature of an auxiliary is stored under the auxiliary's name with this extension.</summary>
		public const string AUX_SIGNATURE_EXT = ".signature";

		/// <summary>The signature of the old language model auxiliary.</summary>
		public const string AUX_SIGNATURE_LEGACY = "__languagemodel.signature";

		private const string LEGACY_SIGNED_ENTRY = "__languagemodel.auxiliary";

		public const string PUBLIC_KEY_ENTRY = "__publickey__.auxiliary";

		public static byte[] Hash(Stream stream)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(stream);
		}

		public static void Sign(AuthZipArchive zipArchive, byte[] hash, RSA strongName, string stSignatureName)
		{
			byte[] signature = strongName.SignHash(hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			using (Stream s = zipArchive.CreateEntry(stSignatureName).Open())
				s.Write(signature, 0, signature.Length);
		}

		public static void HashAndSign(AuthZipArchive zipArchive, Stream stream, RSA strongName, string stSignatureName)
		{
			Sign(zipArchive, Hash(stream), strongName, stSignatureName);
		}

		public static void StorePublicKeyInLib(AuthZipArchive zipArchive, RSA strongName)
		{
			byte[] key = System.Text.Encoding.UTF8.GetBytes(strongName.ToXmlString(false));
			using (Stream s = zipArchive.CreateEntry(PUBLIC_KEY_ENTRY).Open())
				s.Write(key, 0, key.Length);
		}

		public static byte[] ToPrivateKeyBlob(RSA rsa) => System.Text.Encoding.UTF8.GetBytes(rsa.ToXmlString(true));

		public static RSA FromPrivateKeyBlob(byte[] blob)
		{
			RSA rsa = RSA.Create();
			rsa.FromXmlString(System.Text.Encoding.UTF8.GetString(blob));
			return rsa;
		}

		/// <summary>The first 8 bytes of the SHA-1 of the public key, as hex (the token that names the key pair).</summary>
		public static string GetPublicKeyToken(RSA rsa)
		{
			using (SHA1 sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(rsa.ToXmlString(false)));
				return string.Concat(hash.Take(8).Select(b => b.ToString("x2")));
			}
		}

		private static byte[] ReadEntry(ZipArchiveEntry entry)
		{
			using (Stream s = entry.Open())
			using (MemoryStream ms = new MemoryStream())
			{
				s.CopyTo(ms);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The public key token of the library's strong name (null without one), and whether every
		/// signature in the library fits the entry it signs (false where there is none).
		/// </summary>
		public static void GetInfo(AuthZipArchive zipArchive, out string stPublicKeyToken, out bool bVerified)
		{
			stPublicKeyToken = null;
			bVerified = false;
			ZipArchiveEntry keyEntry = zipArchive.GetEntry(PUBLIC_KEY_ENTRY);
			if (keyEntry == null)
				return;
			using (RSA rsa = RSA.Create())
			{
				rsa.FromXmlString(System.Text.Encoding.UTF8.GetString(ReadEntry(keyEntry)));
				stPublicKeyToken = GetPublicKeyToken(rsa);
				int nSignatures = 0;
				foreach (ZipArchiveEntry signature in zipArchive.Entries.Where(e => e.FullName.EndsWith(AUX_SIGNATURE_EXT, StringComparison.Ordinal)).ToList())
				{
					string stSigned = signature.FullName == AUX_SIGNATURE_LEGACY ? LEGACY_SIGNED_ENTRY : signature.FullName.Substring(0, signature.FullName.Length - AUX_SIGNATURE_EXT.Length);
					ZipArchiveEntry signed = zipArchive.GetEntry(stSigned);
					if (signed == null)
						return;
					byte[] hash;
					using (Stream s = signed.Open())
						hash = Hash(s);
					if (!rsa.VerifyHash(hash, ReadEntry(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
						return;
					nSignatures++;
				}
				bVerified = nSignatures > 0;
			}
		}
	}
}
