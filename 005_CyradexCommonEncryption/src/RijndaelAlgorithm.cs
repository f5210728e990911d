using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cyradex.Common.Encryption
{

    /// <summary>
    /// Describes encryption object
    /// </summary>
    public class RijndaelAlgorithm
    {

        /// <summary>
        /// One key and IV serve every call, so the same plaintext always encrypts to the same
        /// bytes.
        /// </summary>
        private readonly byte[] _rijndaelKey;
        private readonly byte[] _rijndaelIv;

        /// <summary>
        /// Construct rijndael object with given key and vectors
        /// </summary>
        /// <param name="key">Byte array containing key</param>
        /// <param name="iv">Byte array containing IV</param>
        public RijndaelAlgorithm(byte[] key, byte[] iv) {
            // 32 bytes gives a 256-bit key. The IV must be 16 bytes to match the 128-bit default
            // block size.
            if (key.Length != 32) {
                throw new ArgumentException(
                    "Key suppose to has exactly 16 unicode characters !", "key"
                    );
            }

            if (iv.Length != 16) {
                throw new ArgumentException(
                    "IV suppose to has exactly 16 unicode characters !", "iv"
                    );
            }
            // Arrays are stored by reference, so later changes by the caller alter this instance.
            _rijndaelKey = key;
            _rijndaelIv = iv;
        }

        /// <summary>
        /// Construct rijndael object with given key and vectors
        /// </summary>
        /// <param name="key">Key string</param>
        /// <param name="iv">IV string</param>
        public RijndaelAlgorithm(string key, string iv) {

            // Encoding.Unicode is UTF-16, so each char takes 2 bytes. The key must be 16 chars (32
            // bytes) and the IV 8 chars (16 bytes).
            var byteKey = Encoding.Unicode.GetBytes(key);
            var byteIv = Encoding.Unicode.GetBytes(iv);

            if (byteKey.Length != 32) {
                throw new ArgumentException(
                    "Key suppose to has exactly 16 unicode characters !", "key"
                    );
            }

            if (byteIv.Length != 16) {
                throw new ArgumentException(
                    "IV suppose to has exactly 16 unicode characters !", "iv"
                    );
            }
            _rijndaelKey = byteKey;
            _rijndaelIv = byteIv;
        }

        /// <summary>
        /// Encrypt a plain text into cipher data
        /// </summary>
        /// <param name="plainText">Plain text to entcrypt</param>
        /// <returns>Bytes containing encoded data</returns>
        public byte[] EncryptStringToBytes(string plainText) {

            // An empty string is rejected with the same exception as null.
            if (plainText == null || plainText.Length <= 0) {
                throw new ArgumentNullException("plainText");
            }

            byte[] encrypted;
            using (var rijAlg = new RijndaelManaged()) {

                rijAlg.Key = _rijndaelKey;
                rijAlg.IV = _rijndaelIv;

                var encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);
                using (var ms = new MemoryStream()) {
                    using (var csEncrypt = new CryptoStream(
                        ms, encryptor, CryptoStreamMode.Write)) {
                        // StreamWriter writes UTF-8 here, and the StreamReader in decryption reads
                        // it back as UTF-8.
                        using (var swEncrypt = new StreamWriter(csEncrypt)) {
                            swEncrypt.Write(plainText);
                        }
                        // Read the buffer only after the writer is disposed. Disposing it closes
                        // the CryptoStream, which writes the final padded block. Reading earlier
                        // would give truncated ciphertext. ToArray still works on the closed
                        // MemoryStream.
                        encrypted = ms.ToArray();
                    }
                }
            }
            return encrypted;
        }

        /// <summary>
        /// String version if encrypters
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="plainText">Text to ecnrypt</param>
        /// <returns>Bytes containing encrypted data</returns>
        public static byte[] EncryptStringToBytes(byte[] key, byte[] iv, string plainText)
        {
            // Each static call builds a new instance, so the length checks apply every time.
            return new RijndaelAlgorithm(key, iv).EncryptStringToBytes(plainText);
        }

        /// <summary>
        /// String version of decryptor
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="cipherText">Cipher text to decrypt</param>
        /// <returns>Plain text</returns>
        public static string DecryptStringFromBytes(byte[] key, byte[] iv, byte[] cipherText)
        {
            return new RijndaelAlgorithm(key, iv).DecryptStringFromBytes(cipherText);
        }

        /// <summary>
        /// String version if encrypters
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="plainText">Text to ecnrypt</param>
        /// <returns>Bytes containing encrypted data</returns>
        public static byte[] EncryptStringToBytes(string key, string iv, string plainText)
        {
            return new RijndaelAlgorithm(key, iv).EncryptStringToBytes(plainText);
        }

        /// <summary>
        /// String version of decryptor
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="iv">IV</param>
        /// <param name="cipherText">Cipher text to decrypt</param>
        /// <returns>Plain text</returns>
        public static string DecryptStringFromBytes(string key, string iv, byte[] cipherText)
        {
            return new RijndaelAlgorithm(key, iv).DecryptStringFromBytes(cipherText);
        }

        /// <summary>
        /// Decrypt cipher text into plain text
        /// </summary>
        /// <param name="cipherText">Cipher text to decrypt</param>
        /// <returns>Plain text</returns>
        public string DecryptStringFromBytes(byte[] cipherText) {

            string plaintext = null;
            using (var rijAlg = new RijndaelManaged()) {
                rijAlg.Key = _rijndaelKey;
                rijAlg.IV = _rijndaelIv;

                var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);
                using (var msDecrypt = new MemoryStream(cipherText)) {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) {
                        using (var srDecrypt = new StreamReader(csDecrypt)) {
                            // A wrong key or altered data usually fails the default padding check
                            // and throws CryptographicException.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
            return plaintext;
        }
    }
}
