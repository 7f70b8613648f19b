/*
 * Encrypts a string with DES and returns it as Base64 text. Construct with the plain text and key
 * string, call Encrypt, then read GetEncryptedString, which stays null until Encrypt runs. The
 * text is taken as UTF-8 bytes and padded to whole 8-byte blocks on FlushFinalBlock, so e.g. a
 * 5-byte text gives 8 cipher bytes and 12 Base64 characters.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;



namespace ZendaRex.Helper.Security
{
    public class StringEncrypter
    {
        private string _stringToEncrypt;
        private string _sEncryptionKey;
        private string _encryptedString;
        private byte[] key = { };
        private byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };

        public StringEncrypter(string stringToEncrypt, string SEncryptionKey)
        {
            _sEncryptionKey = SEncryptionKey;
            _stringToEncrypt = stringToEncrypt;
        }

        public string GetEncryptedString()
        {
            return _encryptedString;
        }

        public void Encrypt()
        {
            // The key string must encode to 8 UTF-8 bytes, the DES key size, or CreateEncryptor
            // throws. StringDecrypter derives its key the same way, which lets it reverse this
            // output.
            key = System.Text.Encoding.UTF8.GetBytes(_sEncryptionKey);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.UTF8.GetBytes(_stringToEncrypt);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            _encryptedString = Convert.ToBase64String(ms.ToArray());
        }

    }
}
