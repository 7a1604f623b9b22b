/*
 * Encrypts and decrypts strings with Rijndael at its defaults of a 256-bit key and a 128-bit
 * block, producing and consuming Base64 text. Both methods derive key and IV from the same
 * password and salt constants through Rfc2898DeriveBytes. Because of that, Decrypt only recovers
 * text that Encrypt produced with identical constants.
 */
using System;
using System.IO;
using System.Security.Cryptography; // for Rfc2898DeriveBytes
using System.Text; // for UTF8Encoding

namespace RenneLia.Common
{
    public class EncryptionOperations
    {
        private const string Salt = "SALT_PLACEHOLDER";
        private const string Password = "PASSWORD_PLACEHOLDER";

        public static string Encrypt(string plainText)
        {
            var returnText = plainText;

            // Null or empty input is returned unchanged; other input is trimmed before encrypting.
            if (!string.IsNullOrEmpty(plainText))
            {
                plainText = plainText.Trim();
                string salt = Salt;
                string password = Password;
                using (MemoryStream memoryStream = new MemoryStream())
                using (RijndaelManaged cryptor = new RijndaelManaged())
                using (Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes(salt)))
                {
                    // The key is drawn before the IV from one derivation stream, 32 then 16 bytes.
                    // Decrypt must draw in the same order and sizes or it gets different values.
                    cryptor.Key = pdb.GetBytes(cryptor.KeySize / 8);
                    cryptor.IV = pdb.GetBytes(cryptor.BlockSize / 8);
                    ICryptoTransform encryptor = cryptor.CreateEncryptor();
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(plainText);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                    }
                    // Read only after the CryptoStream is disposed, because disposing flushes the
                    // final padded block.
                    returnText = Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            return returnText;
        }

        public static string Decrypt(string encryptedText)
        {
            // Null, empty and undecryptable input all come back exactly as passed, before
            // trimming.
            string returnText = encryptedText;

            if (!string.IsNullOrEmpty(encryptedText))
            {
                encryptedText = encryptedText.Trim();
                try
                {
                    string salt = Salt;
                    string password = Password;
                    using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(encryptedText)))
                    using (RijndaelManaged cryptor = new RijndaelManaged())
                    using (Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes(salt)))
                    {
                        cryptor.Key = pdb.GetBytes(cryptor.KeySize / 8);
                        cryptor.IV = pdb.GetBytes(cryptor.BlockSize / 8);
                        ICryptoTransform decryptor = cryptor.CreateDecryptor();
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader reader = new StreamReader(cryptoStream))
                            {
                                returnText = reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure, such as text that is not Base64 or does not decrypt, returns
                    // the original input, so plain text passes through.
                    return returnText;
                }
            }

            return returnText;
        }
    }
}
