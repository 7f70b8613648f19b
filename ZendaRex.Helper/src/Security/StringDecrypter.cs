/*
 * Decrypts a Base64 string with DES in three steps: construct with the cipher text and key string,
 * call Decrypt, then read the result with GetDecryptedString. GetDecryptedString returns null
 * until Decrypt has run. The key is the UTF-8 bytes of the key string, and the IV is the same
 * fixed array StringEncrypter uses, so it reverses StringEncrypter's output for the same key.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;



namespace ZendaRex.Helper.Security
{
    public class StringDecrypter
    {
        private string _stringToDecrypt;
        private string _sEncryptionKey;
        private string _decryptedString;
        public string GetDecryptedString()
        {
            return _decryptedString;
        }

        private byte[] key = { };
        private byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };

        public StringDecrypter(string stringToDecrypt, string SEncryptionKey)
        {
            _sEncryptionKey = SEncryptionKey;
            _stringToDecrypt = stringToDecrypt;
        }

        public void Decrypt()
        {
            byte[] inputByteArray = new byte[_stringToDecrypt.Length + 1];
            // DES takes an 8-byte key, so the key string must encode to exactly 8 UTF-8 bytes, or
            // CreateDecryptor throws.
            key = System.Text.Encoding.UTF8.GetBytes(_sEncryptionKey);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Text that is not valid Base64 throws a FormatException here.
            inputByteArray = Convert.FromBase64String(_stringToDecrypt);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            Encoding encoding = Encoding.UTF8;
            _decryptedString = encoding.GetString(ms.ToArray());
        }
       

    }
}
