/*
 * Converts text to Base64 ciphertext and back using TripleDES in ECB mode, keyed by the MD5 hash
 * of a key string. The one-argument overloads pass a fixed built-in key to the two-argument ones,
 * so text round-trips only when both sides use the same key string. Encrypt turns failures into a
 * returned message, while Decrypt lets exceptions reach the caller.
 */
using System;
using System.Text;

namespace WindowsFormsApplication1
{
    public static class Encryption
    {
        /// <summary>
        /// A failure comes back as text starting with "Wrong Input. " instead of an exception, so
        /// only the returned string shows whether encryption worked.
        /// </summary>
        public static string Encrypt(string strToEncrypt)
        {
            try
            {
                string strEncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
                return Encrypt(strToEncrypt, strEncryptionKey);

            }
            catch (Exception ex)
            {
                return "Wrong Input. " + ex.Message;
            }
        }
        public static string Decrypt(string strEncrypted)
        {
            try
            {
                string strEncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
                return Decrypt(strEncrypted, strEncryptionKey);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string Encrypt(string strToEncrypt, string strKey)
        {
            try
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider objDESCrypto = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                System.Security.Cryptography.MD5CryptoServiceProvider objHashMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

                byte[] byteHash, byteBuff;

                // MD5 gives 16 bytes, which TripleDES takes as a two-part key; the key is read as
                // ASCII, so any non-ASCII character becomes '?' before hashing.
                byteHash = objHashMD5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                // ECB ignores the IV, so only the key string has to match between Encrypt and
                // Decrypt.
                objDESCrypto.Mode = System.Security.Cryptography.CipherMode.ECB;
                byteBuff = System.Text.Encoding.UTF8.GetBytes(strToEncrypt);

                // Default PKCS7 padding fills out 8-byte blocks: 5 UTF-8 bytes become 8 cipher
                // bytes and 12 Base64 characters, while exactly 8 bytes become 16 and 24.
                return Convert.ToBase64String(objDESCrypto.CreateEncryptor().
                    TransformFinalBlock(byteBuff, 0, byteBuff.Length));
            }
            catch (Exception ex)
            {
                return "Wrong Input. " + ex.Message;
            }
        }

        public static string Decrypt(string strEncrypted, string strKey)
        {
            try
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider objDESCrypto = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                System.Security.Cryptography.MD5CryptoServiceProvider objHashMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

                byte[] byteHash, byteBuff;

                byteHash = objHashMD5.ComputeHash(System.Text.ASCIIEncoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = System.Security.Cryptography.CipherMode.ECB;

                // Input that is not valid Base64 throws FormatException here, and a wrong key
                // usually fails the padding check below; both propagate through the rethrow.
                byteBuff = Convert.FromBase64String(strEncrypted);
                string strDecrypted = System.Text.Encoding.UTF8.GetString(objDESCrypto.CreateDecryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                objDESCrypto = null;

                return strDecrypted;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }




}
