/*
 * Converts strings to and from DES ciphertext. Encrypt and Decrypt form a pair that uses uppercase
 * hex text and the same ASCII string as both key and IV. TO_DESDecrypt reads Base64 text after
 * dropping every other character among the first sixteen, and pads key and IV to eight characters.
 */
namespace fenlaTia
{
    #region Using Directives
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    #endregion

    class DESDecrypt
    {
        #region Methods

        /// <summary>
        /// Reverses Encrypt. Each pair of hex digits becomes one byte, so "0A1F" gives bytes 10 and
        /// 31. sKey must be eight ASCII characters, the DES key size, or setting Key throws.
        /// </summary>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();         
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            des.Key=ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV= ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);   
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock decrypts the last block and strips its padding; without it the final
            // bytes would be missing from ms.
            cs.FlushFinalBlock();   
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// Encrypts the text bytes and writes each ciphertext byte as two uppercase hex digits.
        /// With the default padding a 5-byte input fills one 8-byte block and yields 16 hex
        /// characters.
        /// </summary>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            var des = new DESCryptoServiceProvider();
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(pToEncrypt);
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV  = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        public string TO_DESDecrypt(string encryptedValue, string key, string IV)
        {
            string str = encryptedValue;
            if (str.Length < 16)
            {
                return "";
            }
            // Each pass removes the character at index x+1 of the shortened string, which drops
            // the original characters 1, 3, ..., 15. A 16-character input leaves 8 characters, and
            // the length check above keeps Substring in range.
            for (int x = 0; x < 8; x++)
            {
                str = str.Substring(0, x + 1) + str.Substring(x + 2);
            }
            encryptedValue = str;
            // Digits are appended and the result is cut to eight characters, so a key "ab" becomes
            // "ab123456" and a longer key keeps its first eight.
            key += "1234567890";
            IV += "1234567890";         
            key = key.Substring(0, 8);
            IV = IV.Substring(0, 8);         
            try
            {
                SymmetricAlgorithm des = new DESCryptoServiceProvider();
                des.Key = Encoding.UTF8.GetBytes(key);
                des.IV = Encoding.UTF8.GetBytes(IV);
                ICryptoTransform desdecrypt = des.CreateDecryptor();         
                byte[] rpByte = Convert.FromBase64String(encryptedValue);
                MemoryStream msdecrypt = new MemoryStream();
                CryptoStream csdecrypt = new CryptoStream(msdecrypt, desdecrypt, CryptoStreamMode.Write);
                csdecrypt.Write(rpByte, 0, rpByte.Length);
                csdecrypt.FlushFinalBlock();
                csdecrypt.Close();
                return Encoding.UTF8.GetString(msdecrypt.ToArray()); ;
            }
            catch (Exception )
            {
               // Bad Base64, a wrong key or bad padding all return the same empty string as a
               // too-short input.
               return "";
            }
        }

        #endregion
    }
}
