/*
 * Converts strings to Base64 TripleDES ciphertext and back. The cipher key is the MD5 hash of an
 * ASCII passphrase, and SecurityKey is used when no passphrase is passed. Encrypt and Decrypt
 * build the same key and ECB mode, so text comes back only with the same passphrase. Neither
 * method throws: on failure both return a resource message followed by the exception text, and
 * Decrypt reports success only through bIsValid.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace nortaLix.Utils
{
    public class CryptoTool
    {
        static public string SecurityKey = "YOUR_SECURITY_KEY";

        static public string Encrypt(string strToEncrypt, string strKey = "")
        {
            // Empty input returns an empty string before any cipher object is created.
            if (strToEncrypt == "")
                return "";
            if (strKey == "")
                strKey = SecurityKey;
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto =
                    new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();

                byte[] byteHash, byteBuff;
                string strTempKey = strKey;

                // MD5 gives 16 bytes, a key length TripleDES accepts, so any passphrase length
                // maps to a usable key.
                byteHash = objHashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;
                // Only ASCII text round-trips, because both directions encode and decode with
                // ASCII.
                byteBuff = ASCIIEncoding.ASCII.GetBytes(strToEncrypt);
                return Convert.ToBase64String(
                    objDESCrypto.CreateEncryptor().TransformFinalBlock(
                        byteBuff, 0,
                        byteBuff.Length));
            }
            catch (Exception ex)
            {
                return Properties.Resources.Wrong_Input + ex.Message;
            }
        }

        static public string Decrypt(
            string strEncrypted, out bool bIsValid, string strKey = "")
        {
            // bIsValid starts false, so the empty-input return and every failure leave it false;
            // only a completed decryption sets it to true.
            bIsValid = false;
            if (strEncrypted == "")
                return "";
            if (strKey == "")
                strKey = SecurityKey;
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto =
                    new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();

                byte[] byteHash, byteBuff;
                string strTempKey = strKey;

                byteHash = objHashMD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(strTempKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;
                // Input that is not valid Base64 throws here and is reported through the catch
                // block.
                byteBuff = Convert.FromBase64String(strEncrypted);
                string strDecrypted = ASCIIEncoding.ASCII.GetString(
                    objDESCrypto.CreateDecryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                objDESCrypto = null;
                bIsValid = true;
                return strDecrypted;
            }
            catch (Exception ex)
            {
                bIsValid = false;
                return Properties.Resources.Wrong_Input + ex.Message;
            }
        }
    }
}
