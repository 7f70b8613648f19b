/*
 * Encrypts strings with DES and decrypts them again, using one fixed key and IV shared by every
 * call. Plaintext is wrapped in the two mask strings before encryption, and those strings are
 * removed after decryption. EncryptString and DecryptString carry the ciphertext as unseparated
 * uppercase hex, which ReadBytesFromHexString parses back into bytes. Encrypt_Raw and Decrypt_Raw
 * carry it as Base64 instead. On a decryption failure the hex pair returns an empty string, while
 * the Base64 pair rethrows.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Security;

namespace MeltaRex.Licensing.KeyGenerator.Domain
{
    class DesSecurity
    {

        /// <summary>
        /// All four encrypt and decrypt methods use this IV and key, so changing either one makes
        /// every ciphertext issued earlier undecryptable here.
        /// </summary>
        internal static byte[] IV_64 =  new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };
        internal static byte[] KEY_64 = new byte[] { 0x18, 0x27, 0x36, 0x45, 0x54, 0x63, 0x72, 0x81 };
       

        /// <summary>
        /// Both strings are wrapped around the plaintext before encryption, and decryption removes
        /// every occurrence, so a payload that itself contains either string loses that text too.
        /// </summary>
        internal static string MASKSTRINGR { get { return @"MASK_RIGHT_PLACEHOLDER"; } }
        internal static string MASKSTRINGL { get { return @"MASK_LEFT_PLACEHOLDER"; } }

        internal static string EncryptString(string data)
        {
            data = MASKSTRINGL + data + MASKSTRINGR;

            string str = string.Empty;
            DESCryptoServiceProvider des = new DESCryptoServiceProvider(); CryptoStream cs;
            MemoryStream ms_w = new MemoryStream();
            // Encrypt and write into a memoryStream..
            cs = new CryptoStream(ms_w, des.CreateEncryptor(KEY_64, IV_64), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            sw.Write(data);
            sw.Flush();
            // This writes the final padded block; without it the last block would be missing from
            // ms_w and decryption would fail.
            cs.FlushFinalBlock();
            ms_w.Flush();

            // GetBuffer can be longer than the written data, so only Length bytes are converted;
            // with 8-byte DES blocks that is a multiple of 8, for example 16 bytes giving 32 hex
            // digits once the dashes are removed.
            str = BitConverter.ToString(ms_w.GetBuffer(), 0, Convert.ToInt32(ms_w.Length));
            str = str.Replace("-", String.Empty);
            return str;
        }

        internal static string DecryptString(string data)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Empty, odd-length or non-hex input, or a padding error, ends in the catch below, so
            // callers get an empty string rather than an exception.
            try
            {
                byte[] ciphertext = ReadBytesFromHexString(data, false); //convert the hex string into an array of bytes

                MemoryStream ms = new MemoryStream(ciphertext);
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(KEY_64, IV_64), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs);
                string val = sr.ReadToEnd();

                val = val.Replace(MASKSTRINGL, string.Empty);
                val = val.Replace(MASKSTRINGR, string.Empty);
                return val;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message + ex.StackTrace);
            }

            return string.Empty;
        }


        internal static string Encrypt_Raw(string data)
        {
            data = MASKSTRINGL + data + MASKSTRINGR;

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            string str;

            using (MemoryStream ms_w = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms_w, des.CreateEncryptor(KEY_64, IV_64), CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(data);
                        sw.Flush();
                        cs.FlushFinalBlock();
                        ms_w.Flush();

                        // This is read inside the using blocks because the stream is disposed when
                        // they exit.
                        str = Convert.ToBase64String(ms_w.GetBuffer(), 0, (int)ms_w.Length);
                    }
                }
            }

            return str;
        }


        internal static string Decrypt_Raw(string data)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            string val = string.Empty;
            try
            {
                byte[] ciphertext = Convert.FromBase64String(data);
                using (MemoryStream ms = new MemoryStream(ciphertext))
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(KEY_64, IV_64), CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            val = sr.ReadToEnd();
                            val = val.Replace(MASKSTRINGL, string.Empty);
                            val = val.Replace(MASKSTRINGR, string.Empty);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Unlike DecryptString, a bad Base64 string or a padding error is logged and
                // rethrown, so callers must catch it.
                Debug.Write(ex.Message);
                throw;
            }

            return val;
        }
       

        /// <summary>
        /// Parses two hex digits per byte, so "0AFF" gives 0x0A and 0xFF; with separated set to
        /// true the digits are split on '-' instead, as in "0A-FF". Null or empty input throws
        /// ArgumentException, and non-hex digits make byte.Parse throw.
        /// </summary>
        internal static byte[] ReadBytesFromHexString(string hexString, bool separated)
        {
            if (hexString == null || hexString == String.Empty)
            {
                throw new ArgumentException("Input hex string is empty");
            }

            string[] hexArray = null;
            if (separated)
            {
                hexArray = hexString.Split('-');
            }
            else
            {
                // Every byte takes exactly two characters, so unseparated input must have an even
                // length.
                if (hexString.Length % 2 != 0)
                {
                    throw new ArgumentException(String.Format("Input hex string length is not valid. String:{0}, Length:{1}.", hexString, hexString.Length));
                }

                hexArray = new string[hexString.Length / 2];
                for (int i = 0; i < hexArray.Length && 2 * i + 1 < hexString.Length; i++)
                {
                    hexArray[i] = "" + hexString[2 * i] + hexString[2 * i + 1];
                }
            }

            byte[] bytes = new byte[hexArray.Length];
            for (int i = 0; i < hexArray.Length; i++)
            {
                bytes[i] = byte.Parse(hexArray[i], NumberStyles.HexNumber);
            }
            return bytes;
        }

    }
}
