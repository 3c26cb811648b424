using System.Security.Cryptography;
using System.Text;

namespace PELTELOR.ENI.ENIClient
{
	/// <summary>
	/// DES encryption of the password sent with each service request: CBC with the 8-byte key as
	/// the initialisation vector, PKCS7 padding, the text as UTF-8.
	/// </summary>
	internal static class DES
	{
		public static byte[] Encrypt(string stText, byte[] key)
		{
			using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
			using (ICryptoTransform encryptor = des.CreateEncryptor(key, key))
			{
				byte[] abyText = Encoding.UTF8.GetBytes(stText);
				return encryptor.TransformFinalBlock(abyText, 0, abyText.Length);
			}
		}
	}
}
