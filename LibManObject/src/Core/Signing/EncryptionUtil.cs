/*
 * Encrypts and decrypts streams with AES, keyed by the SHA-256 hash of a password byte array. Each
 * encryption draws a fresh IV and writes it first, and decryption reads that many bytes back
 * before decrypting the rest. GenerateRandomBytes uses the cryptographic random number generator,
 * and both stream methods must get the same password bytes.
 */
using System.IO;
using System.Security.Cryptography;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>Encrypts the auxiliaries of a licence-protected library with its random password (AES-256, the IV before the data).</summary>
	internal static class EncryptionUtil
	{
		public static byte[] GenerateRandomBytes(int nCount)
		{
			byte[] bytes = new byte[nCount];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(bytes);
			return bytes;
		}

		/// <summary>
		/// Hashing turns a password of any length into exactly 32 bytes, the AES-256 key size.
		/// </summary>
		private static byte[] Key(byte[] password)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(password);
		}

		public static void EncryptStream(Stream input, Stream output, byte[] password)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key(password);
				aes.GenerateIV();
				// The IV is written unencrypted so DecryptStream can recover it.
				output.Write(aes.IV, 0, aes.IV.Length);
				CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
				input.CopyTo(crypto);
				// Writes the last padded block; the crypto stream is not disposed here, so output
				// stays open for the caller.
				crypto.FlushFinalBlock();
			}
		}

		public static void DecryptStream(Stream input, Stream output, byte[] password)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key(password);
				// BlockSize is in bits: 128 / 8 = 16 bytes, the length EncryptStream wrote.
				byte[] iv = new byte[aes.BlockSize / 8];
				input.Read(iv, 0, iv.Length);
				aes.IV = iv;
				CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
				crypto.CopyTo(output);
				// Rewinds output so the caller reads the plaintext from its start, which needs a
				// seekable output stream.
				output.Position = 0;
			}
		}
	}
}
