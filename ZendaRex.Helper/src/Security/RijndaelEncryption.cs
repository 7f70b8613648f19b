/*
 * Encrypts and decrypts with RijndaelManaged using a key and IV from the caller. It has wrappers
 * for UTF-8 strings and for a dash-separated hex text form, plus an MD5 hash of a value wrapped in
 * two mask strings. Mode and padding are the class defaults, CBC with PKCS7, so the same key and
 * IV must be used in both directions. The string path runs text to UTF-8 bytes, then encryption,
 * then hex text like 0A-FF-3C, and the reverse undoes these steps in opposite order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZendaRex.Helper.Security
{
    public class RijndaelEncryption
    {
        /// <summary>
        /// The key must be 16, 24 or 32 bytes, and the IV must be 16 bytes, the default block size.
        /// Other lengths make CreateEncryptor throw.
        /// </summary>
        public static byte[] RijndaelEncrypt(byte[] original, byte[] KEY_256, byte[] IV_256)
        {
            // Create a new instance of the Rijndael class.
            RijndaelManaged myRijndael = new RijndaelManaged();

            // Encrypt the string to an array of bytes.
            ICryptoTransform encryptor = myRijndael.CreateEncryptor(KEY_256, IV_256);

            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            csEncrypt.Write(original, 0, original.Length);
            // FlushFinalBlock adds the padding and writes the last block. The result is always a
            // whole number of 16-byte blocks, e.g. 20 bytes of input give 32 bytes.
            csEncrypt.FlushFinalBlock();

            return msEncrypt.ToArray();
        }

        public static byte[] RijndaelEncryptionFromString(string originalStr, byte[] KEY_256, byte[] IV_256)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] originalByteArr = encoding.GetBytes(originalStr); 

            return RijndaelEncrypt(originalByteArr, KEY_256, IV_256);
        }


        public static string RijndaelEncryptionFromStringToByteString(string originalStr, byte[] KEY_256, byte[] IV_256)
        {
            byte[] encryptedByteArr = RijndaelEncryptionFromString(originalStr, KEY_256, IV_256);

            // BitConverter writes each byte as two uppercase hex digits joined by dashes, e.g.
            // bytes 0x0A and 0xFF become 0A-FF.
            return BitConverter.ToString(encryptedByteArr);
        }

        public static byte[] RijndaelDecryption(byte[] encrypted, byte[] KEY_256, byte[] IV_256)
        {
            byte[] fromEncrypt;

            // Create a new instance of the RijndaelManaged
            // class.  This generates a new key and initialization 
            // vector (IV).
            RijndaelManaged myRijndael = new RijndaelManaged();
           

            // Create a decrytor to perform the stream transform.
            ICryptoTransform decryptor = myRijndael.CreateDecryptor(KEY_256, IV_256);

            // Create the streams used for decryption.
            MemoryStream msDecrypt = new MemoryStream(encrypted);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

            // Read the decrypted bytes from the decrypting stream
            // and place them in a byte array.
            fromEncrypt = new byte[encrypted.Length];
                
            int total = 0, read;
            // Read may return fewer bytes than asked, so reading repeats until it returns 0. The
            // padding is stripped, so e.g. 32 ciphertext bytes from a 20-byte plaintext leave
            // total at 20, and the array is cut to that length.
            while ((read = csDecrypt.Read(fromEncrypt, total, fromEncrypt.Length - total)) > 0)
                total += read;
            Array.Resize(ref fromEncrypt, total);
            
            return fromEncrypt;
        }

        public static string RijndaelDecryptionToString(byte[] encrypted, byte[] KEY_256, byte[] IV_256)
        {
            byte[] decryptedBytes = RijndaelDecryption(encrypted, KEY_256, IV_256);

            UTF8Encoding encoding = new UTF8Encoding();

            return encoding.GetString(decryptedBytes);
        }

 
        public static string RijndaelDecryptionFromByteStringToString(string encryptedByteStr, byte[] KEY_256, byte[] IV_256)
        {
            // Reverses the BitConverter format by splitting on dashes. An empty input splits into
            // one empty part, which fails the hex parse and gives String.Empty. The same happens
            // for any part that is not a hex byte, such as ZZ or 100.
            string[] encryptedByteStrArr = encryptedByteStr.Split(new Char [] {'-'});

            if (encryptedByteStrArr == null || encryptedByteStrArr.Length == 0)
                return string.Empty;

            byte[] encryptedByteArr = new byte[encryptedByteStrArr.Length];

            //convert to byte array 
            for (int i = 0; i < encryptedByteStrArr.Length; i++)
			{
                if (!byte.TryParse(encryptedByteStrArr[i], System.Globalization.NumberStyles.HexNumber, null, out encryptedByteArr[i]))
                    return string.Empty;

			}
        

            return RijndaelDecryptionToString(encryptedByteArr, KEY_256, IV_256);
        }


        /// <summary>
        /// Hashes the UTF-8 bytes of the left mask, the value and the right mask joined in that
        /// order, and returns the 16-byte digest. For example, masks A and C with value B hash the
        /// text ABC.
        /// </summary>
        public static byte[] MD5_Checksum(string value, string MD5_Mask_Left, string MD5_Mask_Right)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            return md5Hasher.ComputeHash(encoding.GetBytes(string.Format("{0}{1}{2}", MD5_Mask_Left, value, MD5_Mask_Right)));

        }

        
    }

}
