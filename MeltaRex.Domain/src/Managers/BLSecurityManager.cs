/*
 * Puts business rules between callers and the data-access manager for security. It turns bit
 * positions into masks, checks effective permissions for users and groups, and changes, copies and
 * deletes access rows. After each successful write it adds a user-log entry. An instance is built
 * either from a session, which gets its own data-access manager, or from a transaction, whose
 * session and manager it reuses. Every later call then goes through that one _IO_Manager and reads
 * the current user and the security switch from _session. Static helpers also encrypt and decrypt
 * bytes and strings with a fixed Rijndael key and IV, encode ciphertext as hyphenated hex, and
 * compute a masked MD5 checksum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Reflection;
using MeltaRex.DataInterface.Objects;
using MeltaRex.DataInterface.Managers;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.InvalidValue;
using log4net;
using System.Security.Cryptography;

namespace MeltaRex.Domain.Managers
{
    using SecurityAccess = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;

    /// <summary>
    /// Each instance stays bound to one session and one data-access manager for its whole life. The
    /// methods that log call the manager first and log only after it succeeds, so a write that
    /// fails or throws leaves no log entry.
    /// </summary>
    public class BLSecurityManager
    {
        private BLFactory _Factory;
        /// <summary>
        /// Carries all database work for this instance and is set once, in the constructor.
        /// </summary>
        private IDAManager _IO_Manager;
        /// <summary>
        /// Supplies the current user id written into log entries and the IsSecurityEnabled switch
        /// that the access checks read.
        /// </summary>
        private SessionBase _session;
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Creates a new data-access manager from the session's factory and formatted connection
        /// string, so this instance has a manager of its own rather than a shared one.
        /// </summary>
        public BLSecurityManager(SessionBase session)
        {
            _session = session;
            _IO_Manager = session.Factory.Create_Instance_IDA_IO_Manager(session.FormattedConnectionString);
        }

        /// <summary>
        /// Takes both the session and the data-access manager from the transaction, so every call
        /// here goes through the same manager that transaction holds.
        /// </summary>
        public BLSecurityManager(MeltaRex.Domain.Transactions.Transaction transaction)
        {
            _session = transaction.GetSession();
            _IO_Manager = transaction.IO_Manager;
        }

        /// <summary>
        /// Number of permission bit positions, 0 to 62, that Read_All_Effective_Permissions walks;
        /// the highest mask, 2^62, still fits in a positive long.
        /// </summary>
        public static int TotalPossibleSecurityBits = 63;

        /// <summary>
        /// Builds a new array on every read, so a caller that changes its copy does not affect any
        /// other caller.
        /// </summary>
        public static string[] Permission_Types
        {
            get
            {
                return new string[] { "Not_Set", "Yes", "No" };
            }
        }

        /// <summary>
        /// Initialization vector for both Rijndael directions: 16 bytes, matching the 128-bit block
        /// size RijndaelManaged uses by default.
        /// </summary>
        private static readonly byte[] IV_256 =
 {
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
  };
        /// <summary>
        /// Key for both encryption and decryption: 32 bytes, so a 256-bit key; both directions must
        /// use this same key and IV for a round trip to give back the input.
        /// </summary>
        private static readonly byte[] KEY_256 =
 {
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
  };

        /// <summary>
        /// Encrypts with the RijndaelManaged defaults, CBC mode and PKCS7 padding, so the output is
        /// always a whole number of 16-byte blocks and longer than the input: 5 bytes give 16, 16
        /// bytes give 32, and an empty array gives 16.
        /// </summary>
        public static byte[] RijndaelEncryption(byte[] original)
        {
            RijndaelManaged myRijndael = new RijndaelManaged();
            myRijndael.Key = KEY_256;
            myRijndael.IV = IV_256;

            // Create a encrytor to perform the stream transform.
            ICryptoTransform encryptor = myRijndael.CreateEncryptor();

            MemoryStream batchAuthCipherStream = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(
                                        batchAuthCipherStream, encryptor, CryptoStreamMode.Write);


            // Write all data to the crypto stream and flush it.
            csEncrypt.Write(original, 0, original.Length);
            // FlushFinalBlock pads and writes the last block; without it the memory stream would
            // lack that block and the ciphertext could not be decrypted.
            csEncrypt.FlushFinalBlock();

            // ToArray copies out everything written so far, which after the final flush is the
            // whole ciphertext.
            byte[] encrypted = batchAuthCipherStream.ToArray();
            return encrypted;
        } //end RijndaelEncryption

        /// <summary>
        /// Encodes the string as UTF-8 before encrypting, so the text only round-trips through
        /// RijndaelDecryptionToString, which decodes with UTF-8 too.
        /// </summary>
        public static byte[] RijndaelEncryptionFromString(string originalStr)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            byte[] original = encoding.GetBytes(originalStr);
            byte[] encrypted = RijndaelEncryption(original);
            return encrypted;
        }

        /// <summary>
        /// BitConverter.ToString gives uppercase hex pairs joined by hyphens, e.g. bytes 0x0A and
        /// 0xFF become "0A-FF"; RijndaelDecryptionFromByteStringToString parses this exact format
        /// back.
        /// </summary>
        public static string RijndaelEncryptionFromStringToByteString(string originalStr)
        {
            byte[] encrypted = RijndaelEncryptionFromString(originalStr);
            string encryptedStr = BitConverter.ToString(encrypted);
            return encryptedStr;
        }


        /// <summary>
        /// Reverses RijndaelEncryption with the same key and IV, so the input must be the complete
        /// ciphertext that method produced.
        /// </summary>
        public static byte[] RijndaelDecryption(byte[] encrypted)
        {
            RijndaelManaged myRijndael = new RijndaelManaged();

            // Create a encrytor to perform the stream transform.
            ICryptoTransform encryptor = myRijndael.CreateDecryptor(KEY_256, IV_256);

            MemoryStream batchAuthCipherStream = new MemoryStream(encrypted);
            CryptoStream csEncrypt = new CryptoStream(
                                        batchAuthCipherStream, encryptor, CryptoStreamMode.Read);

            //size of tto large - only the buffer size bytes will be decrypted
            byte[] original = new byte[encrypted.Length];
            // The buffer is as long as the ciphertext, which is always at least as long as the
            // plaintext because padding only adds bytes, so the reads below never run out of room.
            int totalRead = 0;
            int bytesRead;
            // Read may return fewer bytes than asked for, so the loop keeps reading at the
            // advancing offset until the stream returns 0 at its end.
            while ((bytesRead = csEncrypt.Read(original, totalRead, original.Length - totalRead)) > 0)
                totalRead += bytesRead;
            // Trims the buffer to the bytes actually produced, dropping the room the padding took:
            // 32 ciphertext bytes from a 16-byte input leave 16 bytes.
            Array.Resize(ref original, totalRead);
            return original;
        } //end Rijndae DEcryption


        /// <summary>
        /// Decodes the decrypted bytes as UTF-8, matching the encoding RijndaelEncryptionFromString
        /// used.
        /// </summary>
        public static string RijndaelDecryptionToString(byte[] encrypted)
        {
            byte[] original = RijndaelDecryption(encrypted);
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            string originalStr = encoding.GetString(original);
            return originalStr;
        }


        /// <summary>
        /// Parses the hyphenated hex from RijndaelEncryptionFromStringToByteString back into bytes,
        /// then decrypts them. Any part that is not a valid hex byte makes the whole call return
        /// string.Empty instead of throwing; for example, an empty input splits into one empty
        /// part, which fails to parse.
        /// </summary>
        public static string RijndaelDecryptionFromByteStringToString(string encryptedByteStr)
        {
            string[] arrayStr = encryptedByteStr.Split('-');
            if ((null == arrayStr) || (0 == arrayStr.Length))
                return string.Empty;

            byte[] encrypted = new Byte[arrayStr.Length];
            for (int iByte = 0; iByte < arrayStr.Length; iByte++)
            {
                // HexNumber accepts upper- and lower-case digits and rejects values over FF; the
                // parse writes straight into the array slot for that position.
                if (!Byte.TryParse(arrayStr[iByte], System.Globalization.NumberStyles.HexNumber,
                    null, out encrypted[iByte]))
                    return string.Empty;
            }
            return RijndaelDecryptionToString(encrypted);
        }


        /// <summary>
        /// This can not be used for the pwd as it is pointless when decoding it - we want this to be a one way function
        /// USE THE GENERIC CHECKSUM_MD5 method in MeltaRex.Domain.Helpers.Crypto
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string MD5_Mask_Left { get { return "MD5_MASK_LEFT_PLACEHOLDER"; } }
        private static string MD5_Mask_Right { get { return "MD5_MASK_RIGHT_PLACEHOLDER"; } }
        /// <summary>
        /// Hashes the UTF-8 bytes of the value placed between MD5_Mask_Left and MD5_Mask_Right,
        /// giving 16 bytes. The same input always gives the same hash, so any stored hash can only
        /// be matched by one built with the same masks.
        /// </summary>
        public static byte[] MD5_Checksum(string value)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            MD5 md5 = MD5.Create();
            return md5.ComputeHash(encoding.GetBytes(String.Format("{0}{1}{2}", MD5_Mask_Left, value, MD5_Mask_Right)));
        }


        /// <summary>
        /// Returns the data manager's DataSet of rules as it comes, with no mapping or filtering
        /// here.
        /// </summary>
        public DataSet Select_Access_Rule_List()
        {
            return _IO_Manager.Select_Security_Rule_List();
        }

        /// <summary>
        /// Writes the new priority, then logs it against the rule id with the priority as text; if
        /// the write throws, no log entry is made.
        /// </summary>
        public void Update_Security_Rule(int id, int priority)
        {
            _IO_Manager.Update_Security_Rule(id, priority);
            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, id,
                UserLogObjectTypeEnumList.ACCESSRULE, UserLogOperationTypeEnumList.ACCESSRULE_PRIORITY_UPDATE,
                priority.ToString(), _session.Current_User_ID,null, priority.ToString());
            userLogInserter.Execute();
        }

        /// <summary>
        /// These four recalculations pass straight to the data manager and, unlike the rule
        /// updates, write no user-log entry.
        /// </summary>
        public void Update_User_View_Access_To_Document_Info_ByDocumentID(long documentId)
        {
            _IO_Manager.Update_User_View_Access_To_Document_Info_ByDocumentID(documentId);
        }

        public void Update_User_View_Access_To_Document_Info_ByPropertyValueID(long valueId)
        {
            _IO_Manager.Update_User_View_Access_To_Document_Info_ByPropertyValueID(valueId);
        }

        public void Update_User_View_Access_To_Document_Info_ByPropertyValueIds(List<long> valueIds)
        {
            _IO_Manager.Update_User_View_Access_To_Document_Info_ByPropertyValueIds(valueIds);
        }

        public void Update_User_View_Access_To_Document_Info_ByUserID(int userId)
        {
            _IO_Manager.Update_User_View_Access_To_Document_Info_ByUserID(userId);
        }

        /// <summary>
        /// Same write-then-log order as the priority overload; the flag goes into the log as "True"
        /// or "False" from bool.ToString.
        /// </summary>
        public void Update_Security_Rule(int id, bool active)
        {
            _IO_Manager.Update_Security_Rule(id, active);
            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, id, 
                UserLogObjectTypeEnumList.ACCESSRULE, UserLogOperationTypeEnumList.ACCESSRULE_ACTIVE_UPDATE,
                active.ToString(), _session.Current_User_ID, null, active.ToString());
            userLogInserter.Execute();
        }


        /// <summary>
        /// Returns false without logging when the data manager reports that the insert failed.
        /// Otherwise it logs the insert with no object id and the rule's Entity_Type as text.
        /// </summary>
        public bool Insert_Access_Rule(MeltaRex.Domain.SecurityRule.SecurityRule rule)
        {
            if (!_IO_Manager.Insert_Access_Rule(rule.X_Security_Rule))
                return false;

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, null, 
                UserLogObjectTypeEnumList.ACCESSRULE, UserLogOperationTypeEnumList.ACCESSRULE_INSERT, 
                rule.Entity_Type, _session.Current_User_ID, null, rule.Entity_Type);
            userLogInserter.Execute();

            return true;
        }

        /// <summary>
        /// Only pull back permissions that are directly in the database (i.e. For a given document, for any user)
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public List<SecurityAccess> Select_Security_Access_List(long objectID, SecurityAccess.Object_Type_Enum objectType)
        {
            // The object type goes to the data manager as its integer enum value.
            List<IDASecurityAccess> securityAccessList = _IO_Manager.Select_Security_Access_List(objectID, (int)objectType);

            // A null from the data manager comes back as null, while an empty list comes back as
            // an empty list, so callers must handle both.
            if (null == securityAccessList)
                return null;

            // Wraps each data-layer row in a new SecurityAccess, keeping the order the data
            // manager returned.
            List<SecurityAccess> returnList = new List<SecurityAccess>();
            foreach (IDASecurityAccess securityAccess in securityAccessList)
                returnList.Add(new SecurityAccess(securityAccess));

            return returnList;
        }
        /// <summary>
        /// Only pull back permissions that are directly in the database (i.e. For a given document, for any user)
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public List<SecurityAccess> Select_Security_Access_Parent_List(long objectID, SecurityAccess.Object_Type_Enum objectType)
        {
            // Same mapping as Select_Security_Access_List, but it reads through the data manager's
            // parent query for the object.
            List<IDASecurityAccess> securityAccessList = _IO_Manager.Select_Security_Access_Parent_List(objectID, (int)objectType);

            if (null == securityAccessList)
                return null;

            List<SecurityAccess> returnList = new List<SecurityAccess>();
            foreach (IDASecurityAccess securityAccess in securityAccessList)
                returnList.Add(new SecurityAccess(securityAccess));

            return returnList;
        }


        /// <summary>
        /// Check the Security Rules, reading effective_permission from SECURITY_ACCESS_USER where possible
        /// If the user doesnt have a particular permission, return false
        /// </summary>
        /// <param name="securityAccess"></param>
        /// <returns></returns>
        private bool Read_Effective_Permission_By_UserID(long checkBit, long objectID, SecurityAccess.Object_Type_Enum objectType, int userID)
        {
            // Used by the User_Has_Access_* checks; checkBit is already a mask here, not a bit
            // position.
            return _IO_Manager.Read_Effective_Permission_By_UserID(checkBit, objectID, (int)objectType, userID);
        }

        private bool Read_Effective_Permission_By_GroupID(long checkBit, long objectID, SecurityAccess.Object_Type_Enum objectType, int groupID)
        {
            // Group counterpart of the user read, used only by Group_Has_Access_To_Node; checkBit
            // is likewise already a mask.
            return _IO_Manager.Read_Effective_Permission_By_GroupID(checkBit, objectID, (int)objectType, groupID);
        }


        /// <summary>
        /// Returns one flag per bit position, index i holding the answer for mask 2^i, so the list
        /// always has TotalPossibleSecurityBits entries. Each bit costs a separate data-manager
        /// call, and the session's security switch is not consulted here.
        /// </summary>
        public List<bool> Read_All_Effective_Permissions(long objectID, SecurityAccess.Object_Type_Enum objectType, long userID)
        {
            List<bool> returnList = new List<bool>();

            //loops thru bits and calls IDAManager
            for (int i = 0; i < TotalPossibleSecurityBits; i++)
            {
                // Math.Pow returns a double, but powers of two up to 2^62 are exact in a double,
                // so the conversion gives the precise mask; for example, i = 5 gives 32.
                long tBit = Convert.ToInt64(Math.Pow(2, i));
                bool hasAccess = _IO_Manager.Read_Effective_Permission_By_UserID(tBit , objectID, (int)objectType, userID);
                returnList.Add(hasAccess);
            }

            return returnList;
        }



        /// <summary>
        /// Edit this if you have a good idea how to do bitwise inserts with transactions
        ///    Assumes SecurityAccess validation succeeded re EnumBitAccessMask (i.e only one bit is set)
        ///    Enforce in UI too.
        /// </summary>
        /// <param name="securityAccess"></param>
        /// <returns></returns>
        public bool Save_Security_Access(SecurityAccess securityAccess)
        {
            // A failed validation throws before anything is written.
            if (!securityAccess.IsValid_Insert)
                throw new Exception("securityAccess.IsValid_Insert");

            // A false from the data manager becomes an exception, so this method either returns
            // true or throws, never returning false.
            if (!_IO_Manager.Save_Security_Access(securityAccess.X_Security_Access))
                throw new Exception("Save_Security_Access");

            // The log object type comes from the entity type name. OWNER maps to NODE, and any
            // other name is parsed case-insensitively into UserLogObjectTypeEnumList. A name with
            // no matching member makes Enum.Parse throw after the save has already been made.
            UserLogObjectTypeEnumList userLogObjectTypeEnumList;
            //Ownership hack
            if (securityAccess.Entity_Type.ToString() == "OWNER")
                userLogObjectTypeEnumList = UserLogObjectTypeEnumList.NODE;
            else
                userLogObjectTypeEnumList = (UserLogObjectTypeEnumList)Enum.Parse(typeof(UserLogObjectTypeEnumList), securityAccess.Entity_Type.ToString(), true);

            //Only log the change if needed for the audit trail..
            if (securityAccess.IsLogAction)
            {
                // Logged against the entity id as NODE_ACCESS_CHANGE with no text.
                UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, securityAccess.Entity_ID, 
                    userLogObjectTypeEnumList, UserLogOperationTypeEnumList.NODE_ACCESS_CHANGE, _session.Current_User_ID, null, null);
                userLogInserter.Execute();
            }

            return true;
        }

        /// <summary>
        /// Deletes every access row for the object, then logs. Only DOCUMENT and PROPERTY_VALUE
        /// have a log object type, so any other type throws after the delete has already run.
        /// </summary>
        public void DeleteAllSecurityAccessForObject(int objectId, SecurityAccess.Object_Type_Enum objectType)
        {
            if (!_IO_Manager.DeleteAllSecurityAccessForObject(objectId, (int)objectType))
                throw new Exception("Delete_Security_Access");

            UserLogObjectTypeEnumList userLogObjectTypeEnumList;
            if (objectType == SecurityAccess.Object_Type_Enum.DOCUMENT)
                userLogObjectTypeEnumList = UserLogObjectTypeEnumList.DOCUMENTINFO;
            else if (objectType == SecurityAccess.Object_Type_Enum.PROPERTY_VALUE)
                userLogObjectTypeEnumList = UserLogObjectTypeEnumList.PROPERTYVALUE;
            else
                throw new Exception("no logging setup for this entity type");

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, objectId, 
                userLogObjectTypeEnumList, UserLogOperationTypeEnumList.OBJECT_ACCESS_CHANGED, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

        }

        /// <summary>
        /// Edit this if you have a good idea how to do bitwise deletes with transactions
        ///    Assumes SecurityAccess validation succeeded re EnumBitAccessMask (i.e only one bit is set)
        ///    Enforce in UI too.
        /// </summary>
        /// <param name="securityAccess"></param>
        /// <returns></returns>
        public bool Delete_Security_Access(SecurityAccess securityAccess)
        {
            // Follows the same validate, write and throw-on-false steps as Save_Security_Access
            // and logs NODE_ACCESS_REMOVAL. Unlike a save, the log entry is always written.
            if (!securityAccess.IsValid_Delete)
                throw new Exception("securityAccess.IsValid_Delete");

            if (!_IO_Manager.Delete_Security_Access(securityAccess.X_Security_Access))
                throw new Exception("Delete_Security_Access");

            // Same mapping from entity type to log type as in Save_Security_Access, including the
            // OWNER case.
            UserLogObjectTypeEnumList userLogObjectTypeEnumList;
            //Ownership hack
            if (securityAccess.Entity_Type.ToString() == "OWNER")
                userLogObjectTypeEnumList = UserLogObjectTypeEnumList.NODE;
            else
                userLogObjectTypeEnumList = (UserLogObjectTypeEnumList)Enum.Parse(typeof(UserLogObjectTypeEnumList), securityAccess.Entity_Type.ToString(), true);

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, securityAccess.Entity_ID,
                userLogObjectTypeEnumList, UserLogOperationTypeEnumList.NODE_ACCESS_REMOVAL, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return true;
        }

        /// <summary>
        /// Copies through the data manager, passing replace straight on, then logs against the
        /// source object rather than the target; returns true or throws.
        /// </summary>
        public bool Copy_Security_Access(int copyFromObjectID, SecurityAccess.Object_Type_Enum copyFromObjectType, 
            int copyToObjectID, SecurityAccess.Object_Type_Enum copyToObjectType, bool replace, int userIDCreator)
        {
            if (!_IO_Manager.Copy_Security_Access(copyFromObjectID, (int)copyFromObjectType,
                copyToObjectID, (int)copyToObjectType, replace))
                throw new Exception("Copy_Security_Access");

            UserLogObjectTypeEnumList userLogObjectTypeEnumList;
            // Types other than NODE are cast by integer value into UserLogObjectTypeEnumList, so
            // the log type depends on the two enums sharing numeric values.
            if (copyFromObjectType == SecurityAccess.Object_Type_Enum.NODE)
                userLogObjectTypeEnumList = UserLogObjectTypeEnumList.NODE;
            else
                userLogObjectTypeEnumList = (UserLogObjectTypeEnumList)copyFromObjectType;

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, copyFromObjectID, 
                userLogObjectTypeEnumList, UserLogOperationTypeEnumList.NODE_ACCESS_CHANGE, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return true;
        }


        /// <summary>
        /// Unlike the other reads, the object type goes to the data manager as its enum name rather
        /// than its integer value.
        /// </summary>
        public Int64 Read_Security_Access_ParentID_ByObject(Int64 objectID, SecurityAccess.Object_Type_Enum objectType)
        {
            return _IO_Manager.Read_Security_Access_ParentID_ByObject(objectID, objectType.ToString());
        }

        /// <summary>
        /// Take an enum string value eg.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEnumStringValue(Enum value)
        {
            if (null == value) return null;
            // Finds the enum member's field by name through reflection and returns the text of its
            // first StringValueAttribute; a member without that attribute gives null.
            var type = value.GetType();

            // Get fieldinfo for this type
            var fieldInfo = type.GetField(value.ToString());

            // Get the stringvalue attributes
            var attribs = fieldInfo.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];

            return attribs.Length > 0 ? attribs[0].StringValue : null;
        }

        /// <summary>
        /// Future functionality, securityAccess.hasAccess should be available somewhere where the Node object is not available :- 
        /// if security false return true also worth testing if Node is null :-)
        /// Assume bit will one of SecurityAccess.Mask_Node
        /// </summary>
        /// <param name="nodeOd"></param>
        /// <returns></returns>
        public bool User_Has_Access_To_Node(int userID, long objectID, SecurityAccess.EnumBitAccessMaskNode bit)
        {
            // With security off every check passes at once, and the data manager is never asked.
            if (!_session.IsSecurityEnabled) return true;

            // The enum's numeric value is a bit position, turned here into a mask: a member with
            // value 3 checks mask 8.
            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            if (Read_Effective_Permission_By_UserID(checkBit, objectID, SecurityAccess.Object_Type_Enum.NODE, userID))
                return true;

            return false;
        }


        /// <summary>
        /// Future functionality, securityAccess.hasAccess should be available somewhere where the Node object is not available :- 
        /// if security false return true also worth testing if Node is null :-)
        /// Assume bit will one of SecurityAccess.Mask_Node
        /// </summary>
        /// <param name="nodeOd"></param>
        /// <returns></returns>
        public bool User_Has_Access_To_Document(int userID, long documentId, SecurityAccess.EnumBitAccessMaskDocument bit)
        {
            if (!_session.IsSecurityEnabled) return true;

            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            // Checks the mask against the document object type; a false from the data manager is
            // the only way this method returns false.
            if (Read_Effective_Permission_By_UserID(checkBit, documentId, SecurityAccess.Object_Type_Enum.DOCUMENT, userID))
                return true;

            return false;
        }

        /// <summary>
        /// Future functionality, securityAccess.hasAccess should be available somewhere where the Node object is not available :- 
        /// if security false return true also worth testing if Node is null :-)
        /// Assume bit will one of SecurityAccess.Mask_Node
        /// </summary>
        /// <param name="nodeOd"></param>
        /// <returns></returns>
        public bool User_Has_Access_To_Property_Type(int userID, long objectID, SecurityAccess.EnumBitAccessMaskPropertyType bit)
        {
            if (!_session.IsSecurityEnabled) return true;

            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            // Same position-to-mask conversion, checked against the PROPERTY_TYPE object type.
            if (Read_Effective_Permission_By_UserID(checkBit, objectID, SecurityAccess.Object_Type_Enum.PROPERTY_TYPE, userID))
                return true;

            return false;
        }

        /// <summary>
        /// Future functionality, securityAccess.hasAccess should be available somewhere where the Node object is not available :- 
        /// if security false return true also worth testing if Node is null :-)
        /// Assume bit will one of SecurityAccess.Mask_Node
        /// </summary>
        /// <param name="nodeOd"></param>
        /// <returns></returns>
        public bool User_Has_Access_To_Property_Value(int userID, long objectID, SecurityAccess.EnumBitAccessMaskPropertyValue bit)
        {
            if (!_session.IsSecurityEnabled) return true;

            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            // Same check, run against the PROPERTY_VALUE object type.
            if (Read_Effective_Permission_By_UserID(checkBit, objectID, SecurityAccess.Object_Type_Enum.PROPERTY_VALUE, userID))
                return true;

            return false;
        }

        /// <summary>
        /// Future functionality, securityAccess.hasAccess should be available somewhere where the Node object is not available :- 
        /// if security false return true also worth testing if Node is null :-)
        /// Assume bit will one of SecurityAccess.Mask_Node
        /// </summary>
        /// <param name="nodeOd"></param>
        /// <returns></returns>
        public bool UserHasAccessToWorkflow(int userId, long objectId, SecurityAccess.EnumBitAccessMaskWorkflow bit)
        {
            if (!_session.IsSecurityEnabled) return true;

            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            // Same check, run against the WORKFLOW object type for the given user.
            if (Read_Effective_Permission_By_UserID(checkBit, objectId, SecurityAccess.Object_Type_Enum.WORKFLOW, userId))
                return true;

            return false;
        }

        /// <summary>
        /// future imp.	stored proc that sp_has_access_to_node with user_id, and computed union on group too
        /// if security false return true also worth testing if Node is null :-)
        /// </summary>
        /// <param name="securityAccess"></param>
        /// <returns></returns>
        public bool Group_Has_Access_To_Node(int groupID, long objectID, SecurityAccess.EnumBitAccessMaskNode bit)
        {
            if (!_session.IsSecurityEnabled) return true;

            long checkBit = Convert.ToInt64(Math.Pow(2, (long)bit));
            // Asks about the group's effective permission on a node rather than a single user's.
            if (Read_Effective_Permission_By_GroupID(checkBit, objectID, SecurityAccess.Object_Type_Enum.NODE, groupID))
                return true;

            return false;
        }






        /// <summary>
        /// Copies access FROM nodeID TO every node whose parent is nodeID (i.e peers)
        /// Absolutely everything is logged, etc
        /// Problem, we are asking our app server to run a potentially large batch process off it's own bat
        ///		in other word, while we may bring in a lot of data with this call
        ///		The Batch process runs entireliy on the app server, with exemption of the connection to the db server (i.e running the sp)
        /// Will need to find some batch/queue process to improve throughput...
        /// E.g we can't choke up the app server if it needs to do something important :-)
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public long Copy_Security_Access_ToObjects_WithParentNodeID(int nodeID, bool replace, bool recursive,
            int objectTypeFilter, short userID, Int64 checkBit)
        {
            // An invalid node id returns the invalid marker without calling the data manager or
            // writing a log entry.
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return InvalidValueConsts.InvalidValueInt64;

            // checkBit arrives as a bit position and is sent on as its mask; for example, 4
            // becomes 16.
            long tCheckBit = Convert.ToInt64(Math.Pow(2, checkBit));
            // The data manager returns a count of changed items, which goes into the log text and
            // back to the caller.
            long returnValue = _IO_Manager.Copy_Security_Access_ToObjects_WithParentNodeID(nodeID, replace,
                recursive, objectTypeFilter, userID, tCheckBit);

            // A bulk change is logged once, against the node as a FOLDER, not once per changed
            // item.
            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, nodeID, 
                UserLogObjectTypeEnumList.FOLDER, UserLogOperationTypeEnumList.BULK_CHANGE_ACCESS, 
                "No. Items changed = " + returnValue, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return returnValue;
        }

        /// <summary>
        /// Delete access from nodeID TO every node whose parent is nodeID (i.e peers)
        /// Absolutely everything is logged, etc
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public long Delete_Security_Access_FromObjects_WithParentNodeID(SecurityAccess access, int nodeID, bool recursive,
            int objectTypeFilter, short userID, Int64 checkBit)
        {

            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return InvalidValueConsts.InvalidValueInt64;

            long tCheckBit = Convert.ToInt64(Math.Pow(2, checkBit));
            // Passes the data-layer form of the access row to remove, along with the parent node,
            // the recursion flag and the object type filter.
            long returnValue = _IO_Manager.Delete_Security_Access_FromObjects_WithParentNodeID(access.X_Security_Access, nodeID, recursive,
                objectTypeFilter, userID, tCheckBit);

            // Logged as BULK_DELETE_ACCESS with the count of items changed.
            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, nodeID,
                UserLogObjectTypeEnumList.FOLDER, UserLogOperationTypeEnumList.BULK_DELETE_ACCESS,
                "No. Items changed = " + returnValue, _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return returnValue;
        }

        /// <summary>
        /// Delete access from nodeID TO every node whose parent is nodeID (i.e peers)
        /// Absolutely everything is logged, etc
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public long Save_Security_Access_ToObjects_WithParentNodeID(SecurityAccess access, int nodeID, bool recursive,
            int objectTypeFilter, short userID, Int64 checkBit)
        {

            // Same node-id guard and mask conversion as the other bulk methods; only the
            // data-manager call differs.
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return InvalidValueConsts.InvalidValueInt64;

            long tCheckBit = Convert.ToInt64(Math.Pow(2, checkBit));
            long returnValue = _IO_Manager.Save_Security_Access_ToObjects_WithParentNodeID(access.X_Security_Access,
                nodeID, recursive,
                objectTypeFilter, userID, tCheckBit);

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, nodeID,
                UserLogObjectTypeEnumList.FOLDER, UserLogOperationTypeEnumList.BULK_CHANGE_ACCESS,
                                 "No. Items changed = " + returnValue, _session.Current_User_ID, null, null);
            userLogInserter.Execute();
            return returnValue;
        }

        /// <summary>
        /// Save change to the a bit = just for a particular bit change an existing permissions
        /// 
        /// This is very similar to the save method, but we need to pass a lot of information in the server that we dont get
        /// with the Save method.
        /// 
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public long Save_Bit_Change_ToObjects_WithParentNodeID(Int64 bit, int entityID, SecurityAccess.Entity_Type_Enum entityType,
            SecurityAccess.Permission_Type_Enum type, int nodeID, bool recursive, int objectTypeFilter, short userID, Int64 checkBit)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return InvalidValueConsts.InvalidValueInt64;

            long tCheckBit = Convert.ToInt64(Math.Pow(2, checkBit));

            // bit is a second position, converted the same way and sent as the mask the change
            // applies to, while checkBit becomes its own mask; for example, bit 2 and checkBit 5
            // give 4 and 32.
            long bitForWhereClause = Convert.ToInt64(Math.Pow(2, bit));

            // The permission type is sent as its uppercased name, so a member named Yes goes as
            // YES; the entity type is sent as its integer value.
            long returnValue = _IO_Manager.Save_Bit_Change_ToObjects_WithParentNodeID(bitForWhereClause, entityID, (int)entityType,
                type.ToString().ToUpper(), nodeID, recursive, objectTypeFilter, userID, tCheckBit);

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, nodeID, 
                UserLogObjectTypeEnumList.FOLDER, UserLogOperationTypeEnumList.BULK_CHANGE_ACCESS, 
                ("No. Items changed = " + returnValue), _session.Current_User_ID, null, null);
            userLogInserter.Execute();

            return returnValue;
        }

        /// <summary>
        /// Save change to the a bit = just for a particular bit change an existing permissions
        /// 
        /// This is very similar to the save method, but we need to pass a lot of information in the server that we dont get
        /// with the Save method.
        /// 
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public long Insert_Security_Access_ToObjects_WithParentNodeID(SecurityAccess access, int nodeID, bool recursive,
            int objectTypeFilter, short userID, Int64 checkBit)
        {
            if (!InvalidValueConsts.IsValid_ID_Int64(nodeID))
                return InvalidValueConsts.InvalidValueInt64;

            long tCheckBit = Convert.ToInt64(Math.Pow(2, checkBit));

            // Same as the bulk save, but through the data manager's insert call; it is also logged
            // as BULK_CHANGE_ACCESS.
            long returnValue = _IO_Manager.Insert_Security_Access_ToObjects_WithParentNodeID(access.X_Security_Access,
                nodeID, recursive, objectTypeFilter, userID, tCheckBit);

            UserLog.UserLogInserter userLogInserter = new UserLog.UserLogInserter(_session, nodeID, 
                UserLogObjectTypeEnumList.FOLDER, UserLogOperationTypeEnumList.BULK_CHANGE_ACCESS,
                                 "No. Items changed = " + returnValue, _session.Current_User_ID, null, null);
            userLogInserter.Execute();
            return returnValue;
        }

       

        /// <summary>
        /// Returns false only when security is on and the current session user lacks the Edit bit
        /// on the document. With security off, User_Has_Access_To_Document is never called and
        /// docInfo is not read.
        /// </summary>
        public bool HasEditSecurity(Docs.Entities.Doc docInfo)
        {
            if (_session.IsSecurityEnabled && !User_Has_Access_To_Document(_session.Current_User_ID, docInfo.Document_ID, SecurityAccess.EnumBitAccessMaskDocument.Edit))
            {
                return false;
            }

            return true;
        }
    }
}
