/*
 * Decrypts a project stream that starts with a checksum header. After the header marker it reads a
 * 16-byte IV, a 16-byte salt and 32 further bytes. Those 32 bytes are both the password material
 * for key derivation and the value returned to the caller. The rest of the input is decrypted into
 * the output stream, which is then rewound.
 */
using System.Security.Cryptography;

namespace RalraVan
{
    using System.IO;
    internal class SecurityManager
    {
        public byte[] LoadChecksumStream(byte[] byHeaderInformation, Stream inputStream, Stream outputStream)
        {
            byte[] array = new byte[16];
            byte[] array2 = new byte[16];
            byte[] array3 = new byte[32];
            // The position is set absolutely, so the input must be seekable and the header must
            // begin at offset zero.
            inputStream.Position = byHeaderInformation.Length;
            inputStream.Read(array, 0, 16);
            inputStream.Read(array2, 0, 16);
            inputStream.Read(array3, 0, 32);
            SymmetricAlgorithm symmetricAlgorithm = CreateRijndaelAlgorithm(array3, array2);
            symmetricAlgorithm.IV = array;
            using (CryptoStream cryptoStream = new CryptoStream(inputStream, symmetricAlgorithm.CreateDecryptor(), CryptoStreamMode.Read))
            {
                // Decrypts in 1 MiB blocks until the crypto stream reports the end; rewinding the
                // output lets callers read it from the start.
                byte[] buffer = new byte[1048576];
                int num;
                while ((num = cryptoStream.Read(buffer, 0, 1048576)) != 0)
                {
                    outputStream.Write(buffer, 0, num);
                }
                outputStream.Position = 0;
            }
            return array3;
        }

        private static SymmetricAlgorithm CreateRijndaelAlgorithm(byte[] secretData, byte[] salt)
        {
            // Derives a 256-bit Rijndael key from the 32 bytes and the salt with SHA256 and 1000
            // iterations; the same inputs always give the same key.
            PasswordDeriveBytes passwordDeriveBytes = new PasswordDeriveBytes(secretData, salt, "SHA256", 1000);
            SymmetricAlgorithm symmetricAlgorithm = Rijndael.Create();
            symmetricAlgorithm.KeySize = 256;
            symmetricAlgorithm.Key = passwordDeriveBytes.GetBytes(32);
            symmetricAlgorithm.Padding = PaddingMode.PKCS7;
            return symmetricAlgorithm;
        }
    }
}
