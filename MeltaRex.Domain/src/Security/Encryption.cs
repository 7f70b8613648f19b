/*
 * Supplies static KEY_256 and IV_256 byte arrays and two mask strings, and wraps the helper's
 * Rijndael routines. Both wrappers pass the same key and IV, so a byte string made by the encrypt
 * method decrypts with the decrypt method only while those arrays stay unchanged.
 */
using System;

namespace MeltaRex.Domain.Security
{
    public class Encryption
    {
        /// <summary>
        /// readonly only stops the fields being reassigned; the array elements can still be
        /// changed, and any change alters every later encrypt and decrypt call.
        /// </summary>
        public static readonly Byte[] IV_256 = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
        public static readonly Byte[] KEY_256 = {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

        public static string MD5_Mask_Left
        {
            get { return "MASK_LEFT_PLACEHOLDER"; }
        }

        public static string MD5_Mask_Right
        {
            get { return "MASK_RIGHT_PLACEHOLDER"; }
        }

        /// <summary>
        /// The inverse of RijndaelEncryptionFromStringToByteString, using the same key and IV.
        /// </summary>
        public static string RijndaelDecryptionFromByteStringToString(string sqlPassword)
        {
            return ZendaRex.Helper.Security.RijndaelEncryption.RijndaelDecryptionFromByteStringToString(sqlPassword, KEY_256, IV_256);
        }

        public static string RijndaelEncryptionFromStringToByteString(string value)
        {
            return ZendaRex.Helper.Security.RijndaelEncryption.RijndaelEncryptionFromStringToByteString(value, KEY_256, IV_256);
        }
    }
}
